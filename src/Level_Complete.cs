/*
 * When an object tagged "player" enters this trigger, it records progress, swaps PlayPanel for
 * LevelCompletePanel, calls three AdsManager methods and freezes time. IsLevelUnlockCall limits
 * the unlock and panel switch to one per instance, while the freeze repeats on every entry.
 * NextLevel is static, so it survives scene loads, and MainMenuScript.Start reads it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Level_Complete : MonoBehaviour {
    public GameObject PlayPanel;
    public GameObject LevelCompletePanel;
    bool IsLevelUnlockCall;
    public static bool NextLevel = false;
        // Use this for initialization
        void Start () {

        

    }
	

	// Update is called once per frame
	void Update () {
        
    }
    void OnTriggerEnter( Collider Other)
    {
        if(Other.gameObject.CompareTag("player"))
        {
            if (!IsLevelUnlockCall)
            {
                UnlockLevels();

                PlayPanel.SetActive(false);
                                AdsManager.Instance.nativeaddLargeTwo ();
AdsManager.Instance.NativeaSmalldestroytwo ();
AdsManager.Instance.Failed_Complete_Pause ();
                LevelCompletePanel.SetActive(true);
                NextLevel = true;
                IsLevelUnlockCall = true;

            }
            Time.timeScale = 0;
        }
    }
    /// <summary>
    /// "levelNum" counts unlocked levels from 1. It grows only when the level just finished is the
    /// highest unlocked one. For example, with levelNum at 3, finishing Level_num 2 stores 4, but
    /// finishing Level_num 0 leaves it at 3.
    /// </summary>
    void UnlockLevels()
    {
                
        Debug.Log("aflahfa");
        int unlockedLevels = PlayerPrefs.GetInt("levelNum", 1);
        // Below 15, so it stops at 15, the number of levels.
        if (unlockedLevels < 15)
        {
            if ((PlayerPrefs.GetInt("Level_num") + 1) == unlockedLevels)
            {
                unlockedLevels++;
                PlayerPrefs.SetInt("levelNum", unlockedLevels);

            }



        }


    }
}
