/*
 * When a "back_links" object enters the trigger, waits two seconds, then hides Garage_Sprayer and
 * shows Tractor_Sprayer.
 */
using UnityEngine;
using System.Collections;

public class Pick_Sprayer : MonoBehaviour {

    public GameObject Tractor_Sprayer;
    public GameObject Garage_Sprayer;

    // Use this for initialization
    void Start () {

    }
    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "back_links")
        {

            StartCoroutine(Pick_wait());
        }
      
    }
    IEnumerator Pick_wait()
    {
		// The delay uses scaled time, so pausing the game holds back the swap.
		yield return new WaitForSeconds (2);
 

        Garage_Sprayer.SetActive(false);
        Tractor_Sprayer.SetActive(true);
    }
	// Update is called once per frame
	void Update () {

    }
}
