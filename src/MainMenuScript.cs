/*
 * Switches between the main menu, level selection, loading and quit panels, calling AdsManager at
 * each switch. Choosing a level stores its index under "Level_num", and LevelSelection then waits,
 * calls two AdsManager methods and loads the GamePlay scene. Start goes straight to level
 * selection when Level_Complete.NextLevel is set.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MainMenuScript : MonoBehaviour
{

    public GameObject MainMenuPanel;
    public GameObject LevelSelectionPanel;
    public GameObject LoadingPanel;
    public GameObject QuitPanel;
    void Start()
    {
		AdsManager.Instance.nativeaddLarge ();

        if (Level_Complete.NextLevel)
        {
            OnPlay();
        }
    }
    public void OnPlay()
    {
        MainMenuPanel.SetActive(false);
		AdsManager.Instance.nativeaddLarge ();
        LevelSelectionPanel.SetActive(true);
    }
    /// <summary>
    /// num is the zero-based level index that GamePlay, Level_Fail and the pickup scripts read,
    /// from 0 to 14. It is stored before the coroutine starts, so it is already saved when the
    /// scene loads.
    /// </summary>
    public void onLevelClick(int num)
    {
        PlayerPrefs.SetInt("Level_num", num);
        StartCoroutine("LevelSelection");
       
    }
    IEnumerator LevelSelection()
    {
				LevelSelectionPanel.SetActive (false);
        LoadingPanel.SetActive(true);
        // The two 4-second waits put about eight seconds of scaled time between the click and
        // LoadScene.
        yield return new WaitForSeconds(4);
        AdsManager.Instance.ShowInterstitial();
        AdsManager.Instance.Nativealargedestroy();
        yield return new WaitForSeconds(4);
        LoadingPanel.SetActive(false);
        UnityEngine.SceneManagement.SceneManager.LoadScene("GamePlay");
    }
    /// <summary>
    /// Opens a store page through Application.OpenURL.
    /// </summary>
    public void OnRateUs()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.tractorfarm&hl=en");
    }
	public void MoreGames ()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Developer");
	}
    public void BackFromLevels()
    {
        LevelSelectionPanel.SetActive(false);
        MainMenuPanel.SetActive(true);
		AdsManager.Instance.ShowStartApp ();
    }
	public void OnExit()
	{
		AdsManager.Instance.Nativealargedestroy ();
        AdsManager.Instance.nativeaddsmall();
        QuitPanel.SetActive(true);
    }
    public void OnYes()
    {
        Application.Quit();
    }
    public void OnNo()
    {
        QuitPanel.SetActive(false);
		AdsManager.Instance.NativeaSmalldestroy ();
		AdsManager.Instance.nativeaddLarge ();

	
         MainMenuPanel.SetActive(true);
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
        }

    }




}
