/*
 * Sets the main camera's aspect to 1.5 and resets the shared countForNextScene to zero on start;
 * btn20F stores 19 in LoadingScene.SceneNumber, then loads LoadingScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class scene20_main : MonoBehaviour
{
    public Button btn20;

    private void Start() {
        Camera.main.aspect = 1.5f;
        GameManager.Instance.countForNextScene = 0;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void btn20F() {
        LoadingScene.SceneNumber = 19;
        SceneManager.LoadScene ("LoadingScene");
    }
}
