using UnityEngine;

public class SoundManager : MonoBehaviour {

    public GameObject SOundOn;
    public GameObject SOundOff;
	
   
	// Use this for initialization
	void Start () {
	
	}
	

    /// <summary>
    /// SoundOn pauses the audio, and its button is then swapped for the SoundOff one. The names are
    /// the reverse of what the methods do.
    /// </summary>
    public void SoundOn()
    {
        AudioListener.pause = true;
        SOundOn.SetActive(false);
        SOundOff.SetActive(true);

    }
    public void SoundOff()
    {
        AudioListener.pause = false;
        SOundOff.SetActive(false);
        SOundOn.SetActive(true);

    }

    // Update is called once per frame
    void Update () {
	
	}
}
