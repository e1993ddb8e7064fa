/*
 * On start, forces a 1.5 camera aspect, zeroes the shared GameManager counters and starts a
 * looping blink of the close_eyes sprite; btn9F sets the scene number to 10 and loads
 * LoadingScene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class scene9_main : MonoBehaviour {
    public GameObject close_eyes;
    public Button btn9;

    void Start () {
		

		Camera.main.aspect = 1.5f;
		GameManager.Instance.countForNextScene = 0;
		GameManager.Instance.wall1 = 0;
		GameManager.Instance.wall2 = 0;
		GameManager.Instance.wall3 = 0;
		GameManager.Instance.wall4 = 0;	
		GameManager.Instance.jarFull11 = 0;
		GameManager.Instance.jarFull22 = 0;
		StartCoroutine(eyes_anim());
	}


	IEnumerator eyes_anim(){
		yield return new WaitForSeconds(2);
		close_eyes.gameObject.GetComponent<SpriteRenderer>().enabled = true;
		yield return new WaitForSeconds(0.5f);
		close_eyes.gameObject.GetComponent<SpriteRenderer>().enabled = false;
		// Restarting itself makes the blink repeat every 2.5 seconds (2 hidden, 0.5 shown) until
		// this object is deactivated or destroyed.
		StartCoroutine(eyes_anim( ));
	}

    void Update()
    {

    }
 
    public void btn9F()
    {
		LoadingScene.SceneNumber = 10;
		UnityEngine.SceneManagement.SceneManager.LoadScene ("LoadingScene",UnityEngine.SceneManagement.LoadSceneMode.Single);

    }

}
