/*
 * Plays a timed iTween sequence: four wheels spin without end while the body drives to a fixed
 * local point, and bird, cloud and background drift across in parallel. When the body's move
 * finishes, iTween is told to call goForScene4 on this object, which slides the button into view;
 * clicking it stores a scene number and loads the loading scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class scene23_main : MonoBehaviour
{
	public Button btn23;

	void Start () {
		
		Camera.main.aspect = 1.5f;

		// Each wheel turns -45 degrees about z at speed 150 with linear easing and loop type loop,
		// so it keeps restarting the same turn.
		iTween.RotateBy(GameObject.Find ("wheel1"), iTween.Hash ("z",-45f,"speed",150f,"looptype", iTween.LoopType.loop,"easetype", iTween.EaseType.linear));

		iTween.RotateBy (GameObject.Find ("wheel2"), iTween.Hash ("z",-45f,"speed",150f,"looptype", iTween.LoopType.loop,"easetype", iTween.EaseType.linear));
		iTween.RotateBy (GameObject.Find ("wheel3"), iTween.Hash ("z",-45f,"speed",150f,"looptype", iTween.LoopType.loop,"easetype", iTween.EaseType.linear));
		iTween.RotateBy (GameObject.Find ("wheel4"), iTween.Hash ("z",-45f,"speed",150f,"looptype", iTween.LoopType.loop,"easetype", iTween.EaseType.linear));

		iTween.MoveTo (GameObject.Find ("body"), iTween.Hash ("x",23.73f, "y", -0.12f,"z",0.9f,"speed",2f,"easetype", iTween.EaseType.linear,"islocal",true,"onComplete","goForScene4","onCompleteTarget",gameObject));
		iTween.MoveTo (GameObject.Find ("bird"), iTween.Hash ("x",-5f,"y", 2.43f,"z",0f,"speed",6f,"easetype", iTween.EaseType.linear,"islocal",true,"looptype", iTween.LoopType.loop));
		iTween.MoveTo (GameObject.Find ("cloud"), iTween.Hash ("x",-6f,"y", 2.2f,"z",0f,"speed",1f,"easetype", iTween.EaseType.linear,"islocal",true,"looptype", iTween.LoopType.loop));
		iTween.MoveTo(GameObject.Find("bg"),iTween.Hash("x",-4f,"y",-0.05f,"z",0f,"speed",0.9f,"easetype",iTween.EaseType.linear,"islocal",true));


	}
	
	// Update is called once per frame
	void Update ()
    {

    }

	/// <summary>
	/// Waits 1 second, then bounces Button23 to y 0.83 over 1 second.
	/// </summary>
	IEnumerator goForScene4()
	{
		

		yield return new WaitForSeconds (1);
		iTween.MoveTo(GameObject.Find("Button23"),iTween.Hash("y",0.83f,"easetype",iTween.EaseType.easeInOutBounce,"time",1));


	}
	// ON  UI BUTTON CLICK 
	public void btn23F() 
	{
		LoadingScene.SceneNumber = 22;
		SceneManager.LoadScene ("LoadingScene");

	}



}
