/*
 * GamePlay enables this component on the "hall" object in level 0. When a "back_links" object
 * enters the trigger, it waits two seconds, then hides Garage_hall and Arrow and shows
 * Tractor_hall.
 */
using UnityEngine;
using System.Collections;

public class pickhall : MonoBehaviour {

	public GameObject Tractor_hall;
	public GameObject Garage_hall;
	public GameObject Arrow;
	// Use this for initialization
	void Start () {
	
	}
	

	// Update is called once per frame
	void Update () {
	
	}
	public void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag=="back_links")
		{
			
			StartCoroutine(Pick_wait());
		}
		
	}
	IEnumerator Pick_wait()
	{
		yield return new WaitForSeconds(2);
		
		
		
		Garage_hall.SetActive(false);
		Arrow.SetActive(false);
		Tractor_hall.SetActive(true);
	}
}
