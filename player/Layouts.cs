// The scenes as the player builds them: the objects that each scene's scripts find or hold, by the names the
// scripts use, with the scripts attached, public fields set and each button wired to its handler. Blank
// objects, no art; positions only where contacts or a visible move need them. A name with no layout gives
// an empty scene with its camera.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Layouts
{
    /// <summary>
    /// Layouts.Build is called through FrameLoop.SceneLayouts by the frame loop's Switch, both when
    /// a scene is opened and when a scene load takes effect at the end of a frame step. Unknown
    /// names fall through the switch with only the camera built. The camera is created first, so it
    /// stands ahead of this scene's objects in the live list that Camera.main and GameObject.Find
    /// search in order.
    /// </summary>
    public static void Build(string scene)
    {
        // The camera stays at the origin, so world point (0, 0) maps to screen point (480, 320).
        // Each scene's main script is added to this same object.
        var camera = new GameObject("Main Camera").With<Camera>();
        switch (scene)
        {
            case "Main":
                // The script's Start runs on the next frame step, after this whole layout exists,
                // so any lookup by name in Start finds the objects created below.
                var menu = camera.AddComponent<scene_main>();
                menu.close_eyes = Sprite("close_eyes");
                menu.close_eyes1 = Sprite("close_eyes1");
                // A bare object with only its Transform; it exists so that a lookup by this name
                // succeeds.
                new GameObject("name");
                // menu.play1 is a method group bound to this menu instance, so invoking the
                // button's onClick calls that handler on this component. The field receives the
                // Button component, not the GameObject.
                menu.play = Button("Play", menu.play1);
                menu.rateUs = Button("RateUs", menu.rateUs1);
                menu.moreFun = Button("MoreFun", menu.moreFun1);
                new GameObject("Gud").With<ParticleSystem>();
                new GameObject("click").With<AudioSource>();
                // The chain adds the script, then an AudioSource, and Play sets its isPlaying flag
                // at once, so "show bgSound" reports playing even before any frame has run.
                new GameObject("bgSound").With<BgSoundScript>().AddComponent<AudioSource>().Play();
                break;
            case "LoadingScene":
                var loading = camera.AddComponent<LoadingScene>();
                loading.LoadingBar = new GameObject("LoadingBar").AddComponent<Image>();
                loading.percentageText = new GameObject("percentageText").AddComponent<Text>();
                break;
            case "Scene1":
                var scene1 = camera.AddComponent<scene1_main>();
                scene1.btn1 = Button("Button1", scene1.btn1F);
                scene1.close_eyes = Sprite("close_eyes");
                scene1.close_eyes1 = Sprite("close_eyes1");
                break;
            case "Scene2":
                var scene2 = camera.AddComponent<scene2_main>();
                scene2.btn2 = Button("Button2", scene2.btn2F);
                scene2.close_eyes = Sprite("close_eyes");
                scene2.close_eyes1 = Sprite("close_eyes1");
                scene2.close_eyes2 = Sprite("close_eyes2");
                break;
            case "Scene3":
                var scene3 = camera.AddComponent<Scene3_main>();
                // Drive builds the road objects and returns a button placed at y -6.
                scene3.btn3 = Drive("Button3", scene3.btn3F);
                break;
            case "Scene4":
                var scene4 = camera.AddComponent<scene4_main>();
                scene4.btn4 = Button("Button4", scene4.btn4F);
                break;
            case "Scene5":
                var scene5 = camera.AddComponent<scene5_main>();
                scene5.btn5 = Button("Button5", scene5.btn5F);
                break;
            case "Scene6":
                Kitchen();
                break;
            case "Scene7":
                var scene7 = camera.AddComponent<scene7_main>();
                scene7.btn7 = Button("Button7", scene7.btn7F);
                scene7.btnOff = Sprite("btnOff");
                // btnOn has no components beside its Transform; only its position at (3, 2) is
                // given.
                new GameObject("btnOn").At(3, 2);
                break;
            case "Scene8":
                var scene8 = camera.AddComponent<scene8_main>();
                scene8.btn8 = Button("Button8", scene8.btn8F);
                new GameObject("btnOn").At(3, 2);
                new GameObject("offMachine1").At(-3, 2);
                break;
            case "Scene9":
                var scene9 = camera.AddComponent<scene9_main>();
                scene9.btn9 = Button("Button9", scene9.btn9F);
                scene9.close_eyes = Sprite("close_eyes");
                break;
            case "Scene14":
                var scene14 = camera.AddComponent<scene14_main>();
                scene14.btn14 = Button("Button14", scene14.btn14F);
                scene14.close_eyes = Sprite("close_eyes");
                scene14.text11 = new GameObject("text11").AddComponent<Text>();
                // This field is set straight after AddComponent, before any Start or Update of the
                // script has run.
                scene14.a = 10;
                break;
            case "Scene18":
                var scene18 = camera.AddComponent<scene18_main>();
                scene18.btn18 = Button("Button18", scene18.btn18F);
                break;
            case "Scene20":
                var scene20 = camera.AddComponent<scene20_main>();
                scene20.btn20 = Button("Button20", scene20.btn20F);
                break;
            case "Scene21":
                var scene21 = camera.AddComponent<scene21_main>();
                scene21.btn21 = Button("Button21", scene21.btn21F);
                break;
            case "Scene22":
                var scene22 = camera.AddComponent<scene22_main>();
                scene22.btn22 = Button("Button22", scene22.btn22F);
                scene22.close_eyes = Sprite("close_eyes");
                scene22.close_eyes1 = Sprite("close_eyes1");
                scene22.close_eyes2 = Sprite("close_eyes2");
                break;
            case "Scene23":
                var scene23 = camera.AddComponent<scene23_main>();
                scene23.btn23 = Drive("Button23", scene23.btn23F);
                break;
            case "Scene24":
                var scene24 = camera.AddComponent<scene24_main>();
                // At y -6 the stub camera puts the button at screen y -6 * 64 + 320 = -64, below
                // the 640-pixel screen. A tap still reaches it, because Tap invokes onClick
                // directly whatever the position.
                scene24.btn24 = Button("Button24", scene24.btn24F, -6);
                scene24.close_eyes = Sprite("close_eyes");
                // The reference is dropped, so the hand is reached only by its name.
                Sprite("hand1");
                Cooking();
                break;
        }
    }

    /// <summary>The road of Scene3 and Scene23; the button waits below the screen.</summary>
    private static Button Drive(string button, Action click)
    {
        // These eight objects are blank, with no position and no components but a Transform.
        foreach (var name in new[] { "wheel1", "wheel2", "wheel3", "wheel4", "body", "bird", "cloud", "bg" }) new GameObject(name);
        return Button(button, click, -6);
    }

    /// <summary>Scene6: the conveyor and levers, the fish drop, the peeling bench, the mud and water.</summary>
    private static void Kitchen()
    {
        // The coconut is placed at the same world point as line before it is parented. The parent
        // setter keeps world position, so its local position becomes (0, 0), and it moves with
        // line from then on.
        var line = new GameObject("line").At(-6, 3.5f);
        Sprite("Cocunut1").With<BoxCollider>().At(-6, 3.5f).transform.parent = line.transform;
        // The unnumbered wheel and "wheel (1)" through "wheel (18)" make 19 objects, all at the
        // origin.
        new GameObject("wheel");
        for (int i = 1; i <= 18; i++) new GameObject($"wheel ({i})");
        Sprite("leverOff").With<Drag>().At(-6.5f, 1.5f);
        // Off<T> reads GetComponent<T>() and sets enabled, so it throws NullReferenceException if
        // leverOn holds no BoxCollider at this point. With its collider off, leverOn is refused by
        // the player's tap and drag.
        Sprite("leverOn").With<Drag>().At(-4.5f, 1.5f).Off<SpriteRenderer>().Off<BoxCollider>();
        Sprite("hand1");
        // The unit box at (0, 3.5) has half-extent 0.5. Another unit box at height 3.5 starts a
        // contact once its centre x is strictly between -1 and 1.
        new GameObject("stoper11").With<BoxCollider>().With<Collider1>().At(0, 3.5f);

        Sprite("fishB").With<Drag>().At(4.5f, 2);
        Sprite("fish").Off<SpriteRenderer>();
        Sprite("hand2").Off<SpriteRenderer>();
        // The collider is added and disabled at once, so the contact check skips top until
        // something enables it again.
        new GameObject("top").With<BoxCollider>().At(6.5f, 3.5f).Off<BoxCollider>();
        new GameObject("click").With<AudioSource>();
        new GameObject("Hit1").With<ParticleSystem>();

        var instruments = new[] { "instrument", "instrument2", "instrument3", "instrument4" };
        // For i = 0..3, x = 4 * i - 6 gives -6, -2, 2 and 6, all at y -0.5.
        for (int i = 0; i < instruments.Length; i++) Sprite(instruments[i]).With<Drag>().With<Collider1>().At(4 * i - 6, -0.5f);
        var coconut = new GameObject("coconut").At(0, -3);
        // For i = 1..3, x = 2 * i - 4 gives -2, 0 and 2. Under coconut at (0, -3), these become
        // local positions (-2, 0), (0, 0) and (2, 0).
        for (int i = 1; i <= 3; i++) Sprite(i.ToString()).With<BoxCollider>().At(2 * i - 4, -3).transform.parent = coconut.transform;
        new GameObject("main");
        var cleaned = new GameObject("CleanedCocunut");
        for (int i = 1; i <= 12; i++)
        {
            var test = Sprite("test" + i);
            // Scale zero comes first; since cleaned sits at the origin, parenting leaves each test
            // at world (0, 0). The show command reports scale (0, 0, 0) until something scales one
            // up.
            test.transform.localScale = Vector3.zero;
            test.transform.parent = cleaned.transform;
        }
        new GameObject("btnOff").With<BoxCollider>().At(5, -4.5f).Off<BoxCollider>();
        Sprite("hand").Off<SpriteRenderer>();

        Sprite("mud1p").With<BoxCollider>().At(-6, -4.3f);
        var water = new GameObject("water").With<Drag>().At(-3.5f, -4.3f);
        // AddComponent returns the ParticleSystem, which is stored in the script's ps field. Play
        // then marks it playing, and only a playing system receives OnParticleCollision from the
        // contact check.
        water.AddComponent<water_particle_collision>().ps = water.AddComponent<ParticleSystem>();
        water.GetComponent<ParticleSystem>().Play();
    }

    /// <summary>Scene24's fish cooking, cutting and feeding; the slices' colliders wait their turn.</summary>
    private static void Cooking()
    {
        new GameObject("stoper12").With<BoxCollider>().With<Collider1>().At(-1, 3);
        Sprite("istrumentOil").With<Drag>().At(-4, 2);
        Sprite("knife").With<Drag>().At(8.5f, -1.34f).Off<BoxCollider>();
        Sprite("fish");
        // All seven slices start with their renderers off.
        foreach (var slice in new[] { "f11", "f22", "f33", "f44", "f222", "f333", "f444" }) Sprite(slice).Off<SpriteRenderer>();
        // GameObject.Find returns the first live object with the name. That is the slice just
        // created, as long as no earlier live object has the same name. Off<BoxCollider> throws if
        // the slice has no BoxCollider by now.
        foreach (var slice in new[] { "f11", "f222", "f333", "f444" }) GameObject.Find(slice).With<Drag>().Off<BoxCollider>();
        // The collider is disabled at once, so colliderEat takes part in no contact until it is
        // enabled.
        new GameObject("colliderEat").With<BoxCollider>().With<Collider1>().At(3.63f, 1.27f).Off<BoxCollider>();
        Sprite("hand4");
        Sprite("hand5").Off<SpriteRenderer>();
        foreach (var name in new[] { "GudGud", "Steam", "stars" }) new GameObject(name).With<ParticleSystem>();
        foreach (var name in new[] { "particle", "great", "clear", "fan" }) new GameObject(name).With<AudioSource>();
    }

    /// <summary>
    /// A sprite gets only a renderer. Without a collider added later, the player's tap and drag
    /// refuse it.
    /// </summary>
    private static GameObject Sprite(string name) => new GameObject(name).With<SpriteRenderer>();

    /// <summary>
    /// With the default y, every button stands at the origin. The click is added as a listener, so
    /// invoking onClick runs it.
    /// </summary>
    private static Button Button(string name, Action click, float y = 0)
    {
        var button = new GameObject(name).At(0, y).AddComponent<Button>();
        button.onClick.AddListener(click);
        return button;
    }

    /// <summary>
    /// The method returns the GameObject, not the new component, so calls can be chained.
    /// AddComponent also adds any types the component's RequireComponent attributes name.
    /// </summary>
    private static GameObject With<T>(this GameObject target) where T : Component
    {
        target.AddComponent<T>();
        return target;
    }

    /// <summary>
    /// The position is in world space with z 0. On a child, the stored local position becomes the
    /// offset from its parent.
    /// </summary>
    private static GameObject At(this GameObject target, float x, float y)
    {
        target.transform.position = new Vector3(x, y);
        return target;
    }

    /// <summary>
    /// Only the first component of type T is disabled. The method throws NullReferenceException if
    /// the object has none.
    /// </summary>
    private static GameObject Off<T>(this GameObject target) where T : Behaviour
    {
        target.GetComponent<T>().enabled = false;
        return target;
    }
}
