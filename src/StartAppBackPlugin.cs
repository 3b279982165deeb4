/*
 * Calls StartApp.StartAppWrapper.loadAd once at start. On each Escape key release, it passes this
 * object's name to onBackPressed and quits the app when that returns false.
 */
using UnityEngine;
public class StartAppBackPlugin : MonoBehaviour
{
    void Start()
    {
        StartApp.StartAppWrapper.loadAd();
    }
	void Update ()
	{
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			if (!StartApp.StartAppWrapper.onBackPressed(this.gameObject.name))
			{
				exit();
			}
		}
    }
	void exit()
	{
		Application.Quit();
	}
}
