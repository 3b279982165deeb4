/*
 * When a "back_links" object enters the trigger, waits two seconds, hides Field_trolly and Arrow,
 * and shows Tractor_trolly. For levels 11 to 14 it then shows the cargo for that level and
 * Finish_Point_3. Other levels get the trolley swap only.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class pick_Trolly : MonoBehaviour {

	public GameObject Tractor_trolly;
	public GameObject Field_trolly;
	public GameObject Arrow;
    public GameObject Finish_Point_2;
    public GameObject Finish_Point_3;

    public GameObject Transport_Animals;
    public GameObject Transport_Wood;
    public GameObject Transport_SugarCane;
    public GameObject Transport_Wheat;
		// Use this for initialization
		void Start () {
        
		
		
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
		
		
		
		Field_trolly.SetActive(false);
		Arrow.SetActive(false);
		Tractor_trolly.SetActive(true);

        // Level 12 shows animals and level 13 shows wood; level 11 shows sugar cane and level 14
        // shows wheat. These match the trolleys GamePlay turned on. Both branches end by
        // activating Finish_Point_3, so the grouping only decides which cargo appears.
        if (PlayerPrefs.GetInt("Level_num") == 12 || PlayerPrefs.GetInt("Level_num") == 13)
        {
            if (PlayerPrefs.GetInt("Level_num") == 12)
            {
                Transport_Animals.SetActive(true);
            }
            else if (PlayerPrefs.GetInt("Level_num") == 13)
            {
                Transport_Wood.SetActive(true);

            }
            Finish_Point_3.SetActive(true);

        }

        else if (PlayerPrefs.GetInt("Level_num") == 11 || PlayerPrefs.GetInt("Level_num") == 14)
        {
            if (PlayerPrefs.GetInt("Level_num") == 11)
            {
                Transport_SugarCane.SetActive(true);
            }
            else if (PlayerPrefs.GetInt("Level_num") == 14)
            {
                Transport_Wheat.SetActive(true);

            }
            Finish_Point_3.SetActive(true);
        }


    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
