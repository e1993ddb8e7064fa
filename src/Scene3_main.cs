/*
 * Plays a scripted scene: four wheels spin endlessly, the body slides to a set local position
 * while bird and cloud loop, and bg pans once. When the body tween completes it names goForScene4
 * on this object as its callback, which waits one second and then bounces Button3 to a new height.
 * btn3F stores 4 in LoadingScene.SceneNumber and opens LoadingScene, which then loads Scene4.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using UnityEngine.UI;
public class Scene3_main : MonoBehaviour
{
    public Button btn3;
    // Start is called before the first frame update
    void Start()
    {
        Camera.main.aspect = 1.5f;
        // Each wheel gets a looping linear -45 degree z rotation at speed 150, so it turns at a
        // constant rate for as long as the scene runs.
        iTween.RotateBy (GameObject.Find("wheel1"), iTween.Hash ("z", -45.0F, "speed", 150f,
			                                                     "looptype", iTween.LoopType.loop ,
			                                                     "easetype", iTween.EaseType.linear ));
        iTween.RotateBy (GameObject.Find("wheel2"), iTween.Hash ("z", -45.0F, "speed", 150f,
			                                                     "looptype", iTween.LoopType.loop ,
			                                                     "easetype", iTween.EaseType.linear ));
        iTween.RotateBy (GameObject.Find("wheel3"), iTween.Hash ("z", -45.0F, "speed", 150f,
			                                                     "looptype", iTween.LoopType.loop ,
			                                                     "easetype", iTween.EaseType.linear ));
        iTween.RotateBy (GameObject.Find("wheel4"), iTween.Hash ("z", -45.0F, "speed", 150f,
			                                                     "looptype", iTween.LoopType.loop ,
			                                                     "easetype", iTween.EaseType.linear ));
        // Because speed is given rather than time, iTween derives the duration from the distance,
        // so changing the body's start position changes how long it takes before goForScene4 is
        // called.
        iTween.MoveTo (GameObject.Find ("body"), iTween.Hash ("x", 23.73f,
																	"y", -0.12f,
                                                                "z", 0.9f,
                                                                  "speed", 2f, 
			                                                     "easetype", iTween.EaseType.linear,
																	"islocal", true ,
			                                                      "onComplete",
			                                                     "goForScene4",
			                                                      "onCompleteTarget",
			                                                      this.gameObject  ));
        // A looped MoveTo restarts from its start position after reaching the target, so bird and
        // cloud travel the same path over and over.
        iTween.MoveTo (GameObject.Find ("bird"), iTween.Hash ("x", -5.0f,
                                                                "y", 2.43f,
                                                                "z", 0f,
                                                                  "speed", 6f, 
			                                                     "easetype", iTween.EaseType.linear,
																	"islocal", true ,
			                                                      "looptype", iTween.LoopType.loop ));
        iTween.MoveTo (GameObject.Find ("cloud"), iTween.Hash ("x", -6.0f,
                                                                "y", 2.2f,
                                                                "z", 0f,
                                                                  "speed", 1f, 
			                                                     "easetype", iTween.EaseType.linear,
																	"islocal", true ,
			                                                      "looptype", iTween.LoopType.loop ));
        // bg has no looptype, so it pans once and then stops.
        iTween.MoveTo (GameObject.Find ("bg"), iTween.Hash ("x",-4.0f,
                                                                 "y", -0.05f,
                                                             "z", 0f,
                                                                 "speed", 0.9f,
			                                                     "easetype", iTween.EaseType.linear,
																	"islocal", true ));
     }

    // Update is called once per frame
    void Update()
    {
        
    }
    IEnumerator goForScene4()
    {
        yield return new WaitForSeconds(1f);
        // Only y is given, so Button3 keeps its x and z and bounces to y 0.83 over one second.
        iTween.MoveTo(GameObject.Find("Button3"), iTween.Hash(
	"y", 0.83f,	
	"easetype", iTween.EaseType.easeInOutBounce,
	"time", 1
	));
    }
    public void btn3F()
    {
        
        // SceneNumber must be set before LoadingScene loads, since its goToNextScene reads it; 4
        // is not one of the numbers that trigger an ad call, so none is made on the way to Scene4.
        LoadingScene.SceneNumber = 4;
        SceneManager.LoadScene("LoadingScene");
    }

}
