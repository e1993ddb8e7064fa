/*
 * Shows a progress bar for about five seconds between scenes, may trigger an ad call part-way,
 * then loads the scene chosen by the static SceneNumber. Callers set SceneNumber and then load the
 * scene containing this component. Update grows the bar each frame, makes the ad call once at 80
 * percent for certain scene numbers, and calls goToNextScene once when the bar is full. The
 * statics outlive the scene, so SceneNumber keeps its last value and loadNumber counts every load
 * made through here.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LoadingScene : MonoBehaviour
{
    public Image LoadingBar;
    private float fillSpeed;
    private bool barFilled;
    public Text percentageText;

    private bool interstitialLoaded;
    /// <summary>
    /// Read as the destination index; values 0 to 22 map to scenes, and any other value loads
    /// nothing.
    /// </summary>
    public static int SceneNumber = 0;
    public static int loadNumber = 0;
    // Start is called before the first frame update
    void Start()
    {
        // Forces a 3:2 camera aspect whatever the screen shape.
        Camera.main.aspect = 1.5f;
        LoadingBar.fillAmount = 0.0f;
        // Fill per second: each frame adds 0.2 times that frame's duration, so the bar goes from 0
        // to 1 in about five seconds.
        fillSpeed = 0.2f;
        
        barFilled = false;

        interstitialLoaded = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (LoadingBar.fillAmount < 1.0f)
        {
            // Image.fillAmount clamps to the 0 to 1 range, so the last increment lands exactly on
            // 1 and the else branch below is reached on the next frame.
            LoadingBar.fillAmount = LoadingBar.fillAmount + (fillSpeed * Time.deltaTime);
            // interstitialLoaded is set inside both branches, so the ad call happens at most once
            // per load; for scene numbers other than 1, 3, 5, 7, 9 and 11 it stays false and no
            // call is made.
            if ((LoadingBar.fillAmount * 100) >= 80.0f && !interstitialLoaded)
            {

                if(SceneNumber == 1 || SceneNumber == 3 || SceneNumber == 5 || SceneNumber == 7 || SceneNumber == 9)
                {
                    Debug.Log(".....................Google Interstitial Showed.....................");
                    interstitialLoaded = true;
                    DorbeVan.ShowInterstitial();
                }else if(SceneNumber == 11)
                {
                    Debug.Log(".....................Unity Interstitial Showed.....................");
                    interstitialLoaded = true;
                    DorbeVan.ShowUnityAd();
                }
             
            }
        }
        else if (LoadingBar.fillAmount >= 1.0f)
        {
            // barFilled keeps goToNextScene from being called again on the frames before the new
            // scene replaces this one.
            if (!barFilled)
            {
                barFilled = true;
                goToNextScene();
            }
        }

        // Example: a fillAmount of 0.456 becomes 45.6 and shows as 46 with the f0 format.
        percentageText.text = (LoadingBar.fillAmount * 100).ToString("f0");
      
    }

    private void goToNextScene()
    {
        Debug.Log(".....................Loading The Desired Scene.....................");
        loadNumber++;
        switch (SceneNumber)
        {
            case 0:
                {
                    SceneManager.LoadScene("Main");
                    break;
                }
            case 1:
                {
                    SceneManager.LoadScene("Scene1");
                    break;
                }
            case 2:
                {
                    SceneManager.LoadScene("Scene2");
                    break;
                }
            case 3:
                {
                    SceneManager.LoadScene("Scene3");
                    break;
                }
            case 4:
                {
                    SceneManager.LoadScene("Scene4");
                    break;
                }
            case 5:
                {
                    SceneManager.LoadScene("Scene5");
                    break;
                }
            case 6:
                {
                    SceneManager.LoadScene("Scene6");
                    break;
                }
            case 7:
                {
                    SceneManager.LoadScene("Scene7");
                    break;
                }
            case 8:
                {
                    SceneManager.LoadScene("Scene8");
                    break;
                }
            case 9:
                {
                    SceneManager.LoadScene("Scene9");
                    break;
                }
            case 10:
                {
                    SceneManager.LoadScene("Scene10");
                    break;
                }
            case 11:
                {
                    SceneManager.LoadScene("Scene11");
                    break;
                }
            case 12:
                {
                    SceneManager.LoadScene("Scene12");
                    break;
                }
            case 13:
                {
                    SceneManager.LoadScene("Scene13");
                    break;
                }
            case 14:
                {
                    SceneManager.LoadScene("Scene14");
                    break;
                }
            case 15:
                {
                    // From 15 onward the scene name runs two ahead of the number: 15 loads Scene17
                    // and 22 loads Scene24.
                    SceneManager.LoadScene("Scene17");
                    break;
                }
            case 16:
                {
                    SceneManager.LoadScene("Scene18");
                    break;
                }
            case 17:
                {
                    SceneManager.LoadScene("Scene19");
                    break;
                }
            case 18:
                {
                    SceneManager.LoadScene("Scene20");
                    break;
                }
            case 19:
                {
                    SceneManager.LoadScene("Scene21");
                    break;
                }
            case 20:
                {
                    SceneManager.LoadScene("Scene22");
                    break;
                }
            case 21:
                {
                    SceneManager.LoadScene("Scene23");
                    break;
                }
            case 22:
                {
                    SceneManager.LoadScene("Scene24");
                    break;
                }
            // Any other SceneNumber loads nothing, and because barFilled is already true, the full
            // bar simply stays on screen.
            default:
                break;
        }
    }
}
