using UnityEngine;

public class Levels_Handler_Lock : MonoBehaviour {

    public GameObject[] LockImages;

    int unlockedLevels;
    // Use this for initialization
    void Start () {

        // Hides the lock on the first levelNum entries. For example, levelNum 3 unlocks indices 0
        // to 2. LockImages needs at least levelNum elements.
        unlockedLevels = PlayerPrefs.GetInt("levelNum", 1);
        for (int i = 0; i < unlockedLevels; i++)
        {
            // This always holds inside the loop.
            if (unlockedLevels > i)
            {
                LockImages[i].SetActive(false);

			}
           


        }

    }

    // Update is called once per frame
    void Update () {
	
	}
}
