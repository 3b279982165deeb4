/*
 * Every frame, sets this object's local X rotation from the saved level: -90.19 degrees for level
 * 0, -81.3 for level 1 and -84.3 for level 2. Other levels leave the rotation alone.
 * PlayUiController.LinkDown enables it.
 */
using UnityEngine;

public class Links_Rotate : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
        

	}
	
	// Update is called once per frame
	void Update ()
    {
      if(PlayerPrefs.GetInt("Level_num")==0)
        {
            gameObject.transform.localRotation = Quaternion.Euler(-90.19f, 0, 0);

        }

      if(PlayerPrefs.GetInt("Level_num")==1)
        {
            gameObject.transform.localRotation = Quaternion.Euler(-81.3f, 0, 0);

        }
        if (PlayerPrefs.GetInt("Level_num") == 2)
        {
            gameObject.transform.localRotation = Quaternion.Euler(-84.3f, 0, 0);

        }




    }
}
