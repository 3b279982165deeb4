/*
 * When a "back_links" object enters the trigger, waits two seconds, then hides the garage seeder
 * and Arrow and shows the seeder on the tractor. GamePlay enables this component in level 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class Pick_seeder : MonoBehaviour
{
    public GameObject Tractor_Seeder;
    public GameObject Garage_Seeder;
    public GameObject Arrow;


    // Use this for initialization
    void Start()
    {



    }
    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "back_links")
        {
            print("open");
            StartCoroutine(Pick_wait());
        }
    }
    IEnumerator Pick_wait()
    {
        yield return new WaitForSeconds(2);
        
        Garage_Seeder.SetActive(false);
        Arrow.SetActive(false);
        Tractor_Seeder.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {



    }
}
