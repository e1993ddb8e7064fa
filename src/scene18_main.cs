using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class scene18_main : MonoBehaviour {

	public Button btn18;

	// Use this for initialization
	void Start () {
		Camera.main.aspect =1.5f;
		// Clears the wall counters kept on the GameManager singleton each time this scene starts.
		GameManager.Instance.wall1 = 0;
		GameManager.Instance.wall2 = 0;
		GameManager.Instance.wall3 = 0;

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void btn18F(){
		// The loading scene reads SceneNumber, so it must be set before loading.
		LoadingScene.SceneNumber = 17;
		SceneManager.LoadScene ("LoadingScene", LoadSceneMode.Single);
	}
}
