/*
 * Sets a 3:2 camera aspect, clears the shared scene counter, tweens two objects in local space
 * and, on press, queues scene 9 behind the loading scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class scene8_main : MonoBehaviour
{
    public UnityEngine.UI.Button btn8;

    void Start()
    {
        Camera.main.aspect = 1.5f;

        GameManager.Instance.countForNextScene = 0;
    }
    void Update()
    {
        iTween.MoveTo(GameObject.Find("btnOn"), iTween.Hash("x", 0.01f, "y", 0.00f, "z", 0.00f, "islocal", true));
        // With islocal and all three axes at zero, offMachine1 is pulled to its parent's origin.
        iTween.MoveTo(GameObject.Find("offMachine1"), iTween.Hash("x", 0.00f, "y", 0.00f, "z", 0.00f, "islocal", true));
    }
    public void btn8F()
    {
        LoadingScene.SceneNumber = 9;
        SceneManager.LoadScene("LoadingScene");
    }
}
