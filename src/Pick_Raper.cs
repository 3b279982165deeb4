/*
 * When a "Front_Links" object enters the trigger, waits two seconds, then hides Garage_Raper and
 * shows Tractor_Raper. There is no arrow to hide.
 */
using UnityEngine;
using System.Collections;

public class Pick_Raper : MonoBehaviour {

    public GameObject Tractor_Raper;
    public GameObject Garage_Raper;

    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Front_Links")
        {

            StartCoroutine(Pick_wait());
        }
      
    }
    IEnumerator Pick_wait()
    {
		yield return new WaitForSeconds (2);

        Garage_Raper.SetActive(false);
        Tractor_Raper.SetActive(true);
    }
}
