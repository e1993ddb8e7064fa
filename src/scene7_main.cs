/*
 * Sets a 3:2 camera aspect, clears the shared scene counter, tweens btnOn locally and, on press,
 * queues scene 8 behind the loading scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class scene7_main : MonoBehaviour
{
    public GameObject btnOff;
    public UnityEngine.UI.Button btn7;

    void Start()
    {
        Camera.main.aspect = 1.5f;

        GameManager.Instance.countForNextScene = 0;
    }
    void Update()
    {
        // Looks up btnOn by name on every frame.
        iTween.MoveTo(GameObject.Find("btnOn"), iTween.Hash("x", 0.01f, "y", 0.02f, "speed", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
    }
    public void btn7F()
    {
        LoadingScene.SceneNumber = 8;
        SceneManager.LoadScene("LoadingScene");
    }
}
