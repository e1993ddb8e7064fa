using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
/// <summary>
/// Intro screen for level 4; Start clears the per-level counters so the level begins from zero.
/// </summary>
public class scene4_main : MonoBehaviour
{
    public Button btn4;
    // Start is called before the first frame update
    void Start()
    {
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BannerBottomCenter);
        // Forces a 1.5 width-to-height ratio, e.g. 960x640, whatever the device screen is.
        Camera.main.aspect = 1.5f;
        GameManager.Instance.laserCount = 0;
        GameManager.Instance.cocunutsCount = 0;
        GameManager.Instance.spoilCount = 0;
        GameManager.Instance.countForNextScene = 0;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void btn4F()
    {
        // LoadingScene reads this number, so it must be set before the load call.
        LoadingScene.SceneNumber = 5;
        SceneManager.LoadScene("LoadingScene");
    }
}
