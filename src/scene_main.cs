/*
 * Runs a menu scene. On start it fixes the camera aspect, swings the "name" object back and forth,
 * and starts three coroutines that restart themselves: two toggle eye sprites and one pulses the
 * "Gud" particles. The play handler keeps "bgSound" across scene loads, sets SceneNumber to 1 and
 * loads "LoadingScene"; the other two buttons open a store page.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class scene_main : MonoBehaviour
{
    public GameObject close_eyes,close_eyes1;
    public Button play,rateUs,moreFun;

    void Start()
    {
        TeldetixAli.ShowAddBanner(TeldetixAli.TeldetixAdPostion.BottomCenter);
        // 1.5 is width over height, as in a 3:2 view.
        Camera.main.aspect = 1.5f;
        StartCoroutine(eyes_anim1());
        StartCoroutine(eyes_anim2());
        StartCoroutine(sparkle_anim());

        // Ping-pong swings local z to -15 degrees at 30 degrees per second, then back, forever.
        iTween.RotateTo(GameObject.Find("name"), iTween.Hash("z", -15f, "speed", 30f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));

    }
    void Update()
    {
    }

    public void play1()
    {
        // This must run before LoadScene so the music object survives the switch.
        DontDestroyOnLoad(GameObject.Find("bgSound"));
        LoadingScene.SceneNumber = 1;
        SceneManager.LoadScene("LoadingScene");
        // LoadScene finishes in a later frame, so these objects still exist here.
        GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
        GameObject.Find("click").GetComponent < AudioSource>().Play();
    }
    public void rateUs1()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.kitchengame");
    }
    public void moreFun1()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.kitchengame");
    }
    IEnumerator eyes_anim1()
    {
        yield return new WaitForSeconds(2);
        // Each cycle shows the sprite for 2 s and hides it for 0.2 s, a 2.2 s period.
        close_eyes.GetComponent<SpriteRenderer>().enabled = false;
        yield return new WaitForSeconds(0.2f);
        close_eyes.GetComponent<SpriteRenderer>().enabled = true;
        // Each cycle starts a fresh coroutine by name, then the current one ends.
        StartCoroutine("eyes_anim1");
    }
    IEnumerator eyes_anim2()
    {
        yield return new WaitForSeconds(2);
        close_eyes1.GetComponent<SpriteRenderer>().enabled = false;
        // This blink lasts 0.8 s, giving a 2.8 s period, out of step with the other eye.
        yield return new WaitForSeconds(0.8f);
        close_eyes1.GetComponent<SpriteRenderer>().enabled = true;
        StartCoroutine("eyes_anim2");
    }
    IEnumerator sparkle_anim()
    {
        // Particles play for 1 s out of every 3 s.
        yield return new WaitForSeconds(2);
        GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(1);
        GameObject.Find("Gud").GetComponent<ParticleSystem>().Stop();
        StartCoroutine(sparkle_anim());
    }
}
