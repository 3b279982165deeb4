/*
 * When an object tagged "back_links" enters the trigger, waits two seconds, then hides the garage
 * leveler and Arrow and shows the leveler on the tractor. A second entry runs the same swap again.
 */
using UnityEngine;
using System.Collections;

public class Pick_Leveler : MonoBehaviour {

    public GameObject Tractor_Leveler;
    public GameObject Garage_Leveler;
    public GameObject Arrow;
    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "back_links")
        {

            StartCoroutine(Pick_wait());
        }
      
    }
    IEnumerator Pick_wait()
    {
		yield return new WaitForSeconds (2);
       

        Garage_Leveler.SetActive(false);
        Arrow.SetActive(false);
        Tractor_Leveler.SetActive(true);
    }
}
