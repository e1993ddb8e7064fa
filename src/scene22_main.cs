/*
 * Runs a scene that shows a bottom banner, clears two GameManager counters, and blinks three
 * sprites on independent loops until the button handler hands off to the loading scene with a
 * target number. Each blink loop restarts itself, so the three loops run for the life of this
 * object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class scene22_main : MonoBehaviour
{
	public Button btn22;

	public GameObject close_eyes;
	public GameObject close_eyes1;
	public GameObject close_eyes2;

    void Start()
    {
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.Bottom);
        Camera.main.aspect = 1.5f;

		// Both counters are zeroed on every entry so values left from an earlier visit do not
		// carry into this scene.
		GameManager.Instance.basketCount = 0;
		GameManager.Instance.CountForTrollyMove = 0;

        StartCoroutine(eyes_anim1());
        StartCoroutine(eyes_anim2());
        StartCoroutine(eyes_anim3());

	}
	
	// Update is called once per frame
	void Update()
    {

	}

    /// <summary>
    /// Hides the sprite after 2 seconds and shows it again 0.8 seconds later, then starts a fresh
    /// copy of itself by name, giving a repeating 2.8-second cycle.
    /// </summary>
    IEnumerator eyes_anim1()
    {

        yield return new WaitForSeconds(2f);

        close_eyes.GetComponent<SpriteRenderer>().enabled = false;

        yield return new WaitForSeconds(0.8f);

        close_eyes.GetComponent<SpriteRenderer>().enabled = true;


        StartCoroutine("eyes_anim1");

    }

    IEnumerator eyes_anim2()
    {

        yield return new WaitForSeconds(2f);

        close_eyes1.GetComponent<SpriteRenderer>().enabled = false;

        yield return new WaitForSeconds(0.8f);

        close_eyes1.GetComponent<SpriteRenderer>().enabled = true;


        StartCoroutine("eyes_anim2");

    }

    IEnumerator eyes_anim3()
    {

        yield return new WaitForSeconds(2f);

        close_eyes2.GetComponent<SpriteRenderer>().enabled = false;

        yield return new WaitForSeconds(0.8f);

        close_eyes2.GetComponent<SpriteRenderer>().enabled = true;


        StartCoroutine("eyes_anim3");

    }



    // ON  UI BUTTON CLICK 
    public void btn22F() 
	{
		LoadingScene.SceneNumber = 21;
		SceneManager.LoadScene("LoadingScene");
	}
	

}
