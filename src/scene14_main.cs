/*
 * Runs a timed scene. Start shows a bottom banner, clears the shared next counter and starts an
 * endless blink loop. Update counts a down only while GameManager's timerCount is 1 and its timer
 * flag is set, and writes the value to the label. The button sends scene number 15 to the loading
 * scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class scene14_main : MonoBehaviour {
	public GameObject close_eyes;

	public Button btn14;
	public Text text11;

	public float a;
	public bool b_timer;
	public bool b_timer1;

	// Use this for initialization
	void Start () {
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.Bottom);
		Camera.main.aspect =1.5f;
		text11.text="01 :" + (int)a +"";
		GameManager.Instance.nextCount=0;
		StartCoroutine(eyes_anim());
	}
	void Update(){
		if(GameManager.Instance.timerCount==1){
			if(GameManager.Instance.b_timer==true){
				// The label shows whole seconds by truncation: a of 29.6 appears as "00 :29", and
				// a of -0.2 appears as "00 :0".
				a -=Time.deltaTime;
				text11.text="00 :" + (int)a +"";

				if(a<=0){
					// Clearing the shared flag stops further countdown in every later frame.
					GameManager.Instance.b_timer=false;
					text11.text="00 :" + (int)a +"";
				}
			}
		}else if(GameManager.Instance.timerCount>1){
			// From the second timer run on, the label stays at zero and a is no longer
			// decremented.
			text11.text="00 : 00";
		}

	}
	IEnumerator eyes_anim(){

		yield return new WaitForSeconds(2.0f);
		// The sprite shows after 2 s and hides 0.5 s later, and a fresh coroutine restarts the 2.5
		// s cycle.
		close_eyes.gameObject.GetComponent<SpriteRenderer> ().enabled = true;
		yield return new WaitForSeconds(0.5f);
		close_eyes.gameObject.GetComponent<SpriteRenderer> ().enabled = false;
	
		StartCoroutine(eyes_anim());
	}
	
	public void btn14F(){
		LoadingScene.SceneNumber = 15;
		SceneManager.LoadScene ("LoadingScene", LoadSceneMode.Single);

	}
}
