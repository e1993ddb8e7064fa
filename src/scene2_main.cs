/*
 * Fixes the camera aspect, resets the shared basket and trolley-move counters, and runs three
 * separate coroutines. Each coroutine hides one sprite for 0.8 seconds after 2 seconds shown, then
 * repeats. The button handler stores scene number 3 before opening LoadingScene.
 */
using System;
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class scene2_main : MonoBehaviour
{
    // Use this for initialization
    public Button btn2;
    public GameObject close_eyes, close_eyes1, close_eyes2;
    void Start()
    {
        Camera.main.aspect = 1.5f;
        // Resetting here means both counters start from zero on every load of this scene.
        GameManager.Instance.basketCount = 0;
        GameManager.Instance.CountForTrollyMove = 0;
        // All three start in the same frame and use the same waits, so the three sprites toggle
        // together every 2.8 seconds.
        StartCoroutine(eyes_anim1());
        StartCoroutine(eyes_anim2());
        StartCoroutine(eyes_anim3());
    }
    // Update is called once per frame
    void Update()
    {

    }
    IEnumerator eyes_anim1()
    {
        yield return new WaitForSeconds(2.0f);
        close_eyes.GetComponent<SpriteRenderer>().enabled = false;
        yield return new WaitForSeconds(0.8f);
        close_eyes.GetComponent<SpriteRenderer>().enabled = true;
        // Restarting by name after the waits keeps this cycle going. The other two coroutines
        // repeat the pattern on their own sprites.
        StartCoroutine("eyes_anim1");
    }
    IEnumerator eyes_anim2()
    {
        yield return new WaitForSeconds(2.0f);
        close_eyes1.GetComponent<SpriteRenderer>().enabled = false;
        yield return new WaitForSeconds(0.8f);
        close_eyes1.GetComponent<SpriteRenderer>().enabled = true;
        StartCoroutine("eyes_anim2");
    }

    IEnumerator eyes_anim3()
    {
        yield return new WaitForSeconds(2.0f);
        close_eyes2.GetComponent<SpriteRenderer>().enabled = false;
        yield return new WaitForSeconds(0.8f);
        close_eyes2.GetComponent<SpriteRenderer>().enabled = true;
        StartCoroutine("eyes_anim3");
    }

    public void btn2F()
    {
        // The static value is assigned before LoadScene, so it already holds 3 when the loading
        // scene starts.
        LoadingScene.SceneNumber = 3;
        //loadingscene ni call krva k liye
        SceneManager.LoadScene("LoadingScene", LoadSceneMode.Single);
    }
}
