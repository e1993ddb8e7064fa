/*
 * Sets up the first scene. Start sets the shared scene count to 1, clears the three shared clibing
 * counters and starts two independent blink loops. The button keeps the bgSound object alive
 * across the scene change, then sends scene number 2 to the loading scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class scene1_main : MonoBehaviour {
	
	public Button btn1;
	
	public GameObject close_eyes;
	public GameObject close_eyes1;


	// Use this for initialization
	void Start () {
		Camera.main.aspect =1.5f;
		GameManager.Instance.SceneCount=1;
		GameManager.Instance.clibingCount=0;
		GameManager.Instance.clibingCount2=0;
		GameManager.Instance.clibingCount3=0;
		StartCoroutine(eyes_anim1());
		StartCoroutine(eyes_anim2());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Each cycle hides the sprite after 2 s, shows it again 0.8 s later, then starts a fresh copy
	/// by name, so the 2.8 s cycle repeats.
	/// </summary>
	IEnumerator eyes_anim1(){
		yield return new WaitForSeconds(2.0f);
		close_eyes.GetComponent<SpriteRenderer> ().enabled = false;
		yield return new WaitForSeconds(0.8f);
		close_eyes.GetComponent<SpriteRenderer> ().enabled = true;
		StartCoroutine("eyes_anim1");
	}
	IEnumerator eyes_anim2(){
		yield return new WaitForSeconds(2.0f);
		close_eyes1.GetComponent<SpriteRenderer> ().enabled = false;
		yield return new WaitForSeconds(0.8f);
		close_eyes1.GetComponent<SpriteRenderer> ().enabled = true;
		StartCoroutine("eyes_anim2");
	}
	public void btn1F(){
		// The object must exist under this exact name for Find to return it.
		DontDestroyOnLoad (GameObject.Find ("bgSound"));
		LoadingScene.SceneNumber = 2;
		SceneManager.LoadScene ("LoadingScene", LoadSceneMode.Single);

	}
}
