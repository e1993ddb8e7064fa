using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;



public class scene21_main : MonoBehaviour
{
	public Button btn21;



	void Start()
    {
		Camera.main.aspect = 1.5f;
	}
	
	// Update is called once per frame
	void Update()
    {

    }

    

	// ON  UI BUTTON CLICK 
	public void btn21F() 
	{ 
		// The loading screen reads this to pick the next scene, so it must be set before loading.
		LoadingScene.SceneNumber = 20;
		SceneManager.LoadScene("LoadingScene");
	}
	



}
