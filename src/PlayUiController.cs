/*
 * Handles the in-game buttons: pause, resume, restart, home, next level and a steering-mode
 * toggle. Pausing drops timeScale almost to zero and pauses audio. Resume and restart set
 * timeScale back to 1 and unpause audio; home and next level reset timeScale before loading
 * "Main". LinkDown chooses a link-rotation component by level, and ChangeController cycles three
 * steering modes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PlayUiController : MonoBehaviour {
	public GameObject PausePanel;
	public GameObject PlayPanel;
    public Button ChangeControllButton;
	public Sprite Tilt;
	public Sprite Arrow;
	public Sprite Steer;
	/// <summary>
	/// The steering mode: 0 is arrows, 1 is tilt, 2 is the wheel. It must match the RCC flags
	/// set in Awake.
	/// </summary>
	int steeringMode;
	// Use this for initialization
	void Awake ()
	{
		// Awake resets RCC to arrow steering so that it matches steeringMode = 0 each time the scene
		// loads.
		RCC_Settings.Instance.useAccelerometerForSteering = false;
		RCC_Settings.Instance.useSteeringWheelForSteering = false;
	}
	
	void Start () {
		AdsManager.Instance.nativeaddsmalltwo();
		
	}	
    /// <summary>
    /// For levels 0, 1, 2, 4 and 6, enables Links_Rotate on the "back_links" object. For levels 8
    /// to 10, enables Rotate_Front_Links on "Front_Links". Other levels do nothing. Once enabled,
    /// those components reapply their angle every frame.
    /// </summary>
    public void LinkDown()
    {
        if (PlayerPrefs.GetInt("Level_num") == 0 ||
            PlayerPrefs.GetInt("Level_num") == 1 ||
            PlayerPrefs.GetInt("Level_num") == 2 ||
            PlayerPrefs.GetInt("Level_num") == 4 ||
            PlayerPrefs.GetInt("Level_num") == 6)

        {
            GameObject.FindGameObjectWithTag("back_links").GetComponent<Links_Rotate>().enabled = true;
        }
        else if (PlayerPrefs.GetInt("Level_num") == 8 ||
            PlayerPrefs.GetInt("Level_num") == 9 ||
            PlayerPrefs.GetInt("Level_num") == 10
            )

        {
            GameObject.FindGameObjectWithTag("Front_Links").GetComponent<Rotate_Front_Links>().enabled = true;
            



        }


    }



    public void OnHomeClick()
    {

        // Time.timeScale is global and persists across scene loads, so it has to be reset here.
        // Level_Complete and Level_Fail leave it at 0.
        Time.timeScale = 1;
        AudioListener.pause = false;
        SceneManager.LoadScene("Main");
        AdsManager.Instance.NativealargedestroyTwo ();
    }
    public void OnPause()
    {
        print("Pause Button Clicked");
        AudioListener.pause = true; 
        PlayPanel.SetActive(false);
		AdsManager.Instance.nativeaddLargeTwo ();
		AdsManager.Instance.NativeaSmalldestroytwo ();
        AdsManager.Instance.Failed_Complete_Pause ();
        PausePanel.SetActive(true);
        // The scale is tiny but not zero, so scaled waits crawl rather than stop. Level_Fail's
        // one-second tick, for example, would take about 10,000 real seconds.
        Time.timeScale = 0.0001f;
    }
    public void OnResume()
    {

        AdsManager.Instance.NativealargedestroyTwo ();   
         AdsManager.Instance.nativeaddsmalltwo();
        AudioListener.pause = false;
        PausePanel.SetActive(false);
        PlayPanel.SetActive(true);
        Time.timeScale = 1f;
    }
    public void OnRestart()
    {
        AdsManager.Instance.NativealargedestroyTwo ();   
		AdsManager.Instance.nativeaddsmalltwo();

        AudioListener.pause = false;
        Time.timeScale = 1f;
        // The reload keeps the stored Level_num, so the same level starts over.
        SceneManager.LoadScene("GamePlay");
        print("level number   "+PlayerPrefs.GetInt("Level_num"));
    }
    /// <summary>
    /// Loads the menu scene rather than a level. Level_Complete.NextLevel then makes the menu open
    /// on level selection.
    /// </summary>
    public void OnNextLevelClick()
    {
         AdsManager.Instance.NativealargedestroyTwo ();
        Time.timeScale = 1f;
        SceneManager.LoadScene("Main");
	
    }
    public void OnRateUs()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.tractorfarm");
    }
    public void ChangeController()
    {
        print("Control Button Clicke");
        // The mode cycles 0, 1, 2, 0 and the button sprite follows it: 0 to 1 shows Tilt, 1 to 2
        // shows Steer, and 2 to 0 shows Arrow.
        if (steeringMode == 0)
        {
           ChangeControllButton.image.sprite=Tilt;
            RCC_Settings.Instance.useAccelerometerForSteering = true;
            steeringMode = 1;
        }
        else if (steeringMode == 1)
        {
            ChangeControllButton.image.sprite = Steer;
            // The accelerometer flag is cleared before the wheel flag is set, so only one steering
            // flag is true at a time.
            RCC_Settings.Instance.useAccelerometerForSteering = false;
            RCC_Settings.Instance.useSteeringWheelForSteering = true;
            steeringMode = 2;
        }
        else if(steeringMode==2)
        {
            ChangeControllButton.image.sprite = Arrow;
            RCC_Settings.Instance.useAccelerometerForSteering = false;
            RCC_Settings.Instance.useSteeringWheelForSteering = false;
            steeringMode = 0;
        }
    }
}
