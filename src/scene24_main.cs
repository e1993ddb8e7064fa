/*
 * Fixes the camera aspect, moves the object named hand1 on a looping path, resets the shared knife
 * count, and cycles the close_eyes sprite on and off. The button handler sets scene number 0
 * before opening LoadingScene.
 */
using System;
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class scene24_main : MonoBehaviour
{
    // Use this for initialization
    public Button btn24;
    public GameObject close_eyes;

    void Start()
    {
        Camera.main.aspect = 1.5f;
        // Moves at speed 2 to the local target, then jumps back to the start and repeats.
        iTween.MoveTo(GameObject.Find("hand1"), iTween.Hash("x", -6.61f, "y", 0.59f, "z", 0f, "speed", 2f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.loop));

        StartCoroutine(eyes_anim1());
        GameManager.Instance.knifeCount = 0;
    }
    // Update is called once per frame
    void Update()
    {
    }
    public void btn24F()
    {
        LoadingScene.SceneNumber = 0;
        //loadingscene ni call krva k liye
        SceneManager.LoadScene("LoadingScene", LoadSceneMode.Single);
    }
    IEnumerator eyes_anim1()
    {
        yield return new WaitForSeconds(2.0f);
        // Visible for 2 seconds and hidden for 0.8, so each cycle lasts 2.8 seconds.
        close_eyes.GetComponent<SpriteRenderer>().enabled = false;
        yield return new WaitForSeconds(0.8f);
        close_eyes.GetComponent<SpriteRenderer>().enabled = true;
        // Starting a new copy by name before this one ends keeps the cycle going.
        StartCoroutine("eyes_anim1");
    }
}
