/*
 * Shows one level banner when the scene starts and hides it again one second later. Start reads
 * the saved "Level_num" value from PlayerPrefs, activates the matching banner object, then starts
 * the Level_Panels coroutine. That coroutine waits, then deactivates all fifteen banners without
 * needing to know which one was shown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BannerShow : MonoBehaviour
{
    /// <summary>
    /// Level_num 0 maps to L1, 1 to L2, and so on up to 14 for L15. Every field must be assigned,
    /// because Level_Panels calls SetActive on all fifteen.
    /// </summary>
    public GameObject L1;
    public GameObject L2;
    public GameObject L3;
    public GameObject L4;
    public GameObject L5;
    public GameObject L6;
    public GameObject L7;
    public GameObject L8;
    public GameObject L9;
    public GameObject L10;
    public GameObject L11;
    public GameObject L12;
    public GameObject L13;
    public GameObject L14;
    public GameObject L15;

    void Start()
    {

        // GetInt returns 0 when the key was never saved, so a fresh install shows L1. Values
        // outside 0 to 14 match no branch, so no banner appears, but the hide timer still starts.
        if (PlayerPrefs.GetInt("Level_num") == 0)
        {
            L1.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Level_num") == 1)
        {
            L2.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Level_num") == 2)
        {
            L3.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Level_num") == 3)
        {
           L4.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Level_num") == 4)
        {
          L5.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Level_num") == 5)
        {
           L6.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Level_num") == 6)
        {
           L7.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Level_num") == 7)
        {
          L8.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Level_num") == 8)
        {
          L9.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Level_num") == 9)
            {
            L10.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Level_num") == 10)
        {
            L11.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Level_num") == 11)
        {
           L12.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Level_num") == 12)
        {
            L13.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Level_num") == 13)
        {
           L14.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Level_num") == 14)
        {
           L15.SetActive(true);
        }
        StartCoroutine(Level_Panels());
    }

    IEnumerator Level_Panels()
    {
        // WaitForSeconds runs on scaled time, so with a time scale of zero the banner would stay
        // visible.
        yield return new WaitForSeconds(1);
        L1.SetActive(false);
        L2.SetActive(false);
        L3.SetActive(false);
        L4.SetActive(false);
        L5.SetActive(false);
        L6.SetActive(false);
        L7.SetActive(false);
        L8.SetActive(false);
        L9.SetActive(false);
        L10.SetActive(false);
        L11.SetActive(false);
        L12.SetActive(false);
        L13.SetActive(false);
        L14.SetActive(false);
        L15.SetActive(false);
    }
}
