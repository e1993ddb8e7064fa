using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
/// <summary>
/// Intro screen for level 5; banner sits bottom right here, unlike level 4.
/// </summary>
public class scene5_main : MonoBehaviour
{
    public Button btn5;
    // Start is called before the first frame update
    void Start()
    {
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BannerBottomRight);
        Camera.main.aspect = 1.5f;
        GameManager.Instance.laserCount = 0;
        GameManager.Instance.cocunutsCount = 0;
        GameManager.Instance.spoilCount = 0;
        // Resetting countForNextScene keeps totals from an earlier level from counting toward this
        // one.
        GameManager.Instance.countForNextScene = 0;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void btn5F()
    {
        // Set before loading so LoadingScene goes on to scene 6.
        LoadingScene.SceneNumber = 6;
        SceneManager.LoadScene("LoadingScene");
    }
}
