/*
 * Reads the saved "Level_num" value once in Start and builds the matching level out of scene
 * objects. It activates that level's root object, moves Player to a start point and, depending on
 * the level, turns on a field, a crop object or a trolley. Levels 0 to 10 start at Start_Point_1
 * and levels 11 to 14 at Start_Point_2. Any other value activates nothing and leaves Player where
 * it is. MainMenuScript.onLevelClick writes the same key before this scene loads, and an unset key
 * reads as 0.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GamePlay : MonoBehaviour
{
	public GameObject Lev_1;
	public GameObject Lev_2;
	public GameObject Lev_3;
	public GameObject Lev_4;
	public GameObject Lev_5;
	public GameObject Lev_6;
	public GameObject Lev_7;
	public GameObject Lev_8;
	public GameObject Lev_9;
	public GameObject Lev_10;
	public GameObject Lev_11;
	public GameObject Lev_12;
	public GameObject Lev_13;
	public GameObject Lev_14;
	public GameObject Lev_15;
	public GameObject frontLinks;
	public GameObject Finish_Point_1;
	public GameObject Finish_Point_2;
	public GameObject Finish_Point_3;
	public GameObject Start_Point_1;
	public GameObject Start_Point_2;
	
	
	public GameObject Field_1;
	public GameObject Field_2;
	public GameObject Field_3;
	public GameObject Player;
	public GameObject Corn;
	public GameObject Sun_Flower;
	public GameObject Wheat;
	
	public GameObject Trolly_Animals;
	public GameObject Trolly_Wood;
	public GameObject Trolly_SugarCane;
	public GameObject Trolly_Wheat;
	
	
	/// <summary>
	/// Indexed by level number for levels 0 to 4 only, so it needs at least five entries;
	/// Level_Panels hides every entry, not just the one shown.
	/// </summary>
	public GameObject[] Labels;
	
	 
	
	
	// Use this for initialization
	void Start ()
	{
		AdsManager.Instance.nativeaddsmalltwo ();
		
		// Only levels 0 to 4 show a label and start Level_Panels; levels 5 to 14 skip both.
		if (PlayerPrefs.GetInt ("Level_num") == 0) {
			Lev_1.SetActive (true);
			Labels [0].SetActive (true);
			Player.transform.position = Start_Point_1.transform.position;
			Field_1.SetActive (true);	
			
			// Each tagged lookup needs an active object with that tag in the scene; otherwise
			// FindGameObjectWithTag returns null and the GetComponent call throws.
			GameObject.FindGameObjectWithTag ("hall").GetComponent<pickhall> ().enabled = true;
			// Levels 0, 1 and 2 each enable one component on a tagged object (pickhall,
			// Pick_seeder or Pick_Leveler) and disable General_Texture_Change on the field plane.
			GameObject.FindGameObjectWithTag ("fields_plane").GetComponent<General_Texture_Change> ().enabled = false; 
			
			StartCoroutine (Level_Panels ());
			
		} else if (PlayerPrefs.GetInt ("Level_num") == 1) {
			Labels [1].SetActive (true);
			Lev_2.SetActive (true);
			Field_1.SetActive (true);
			Player.transform.position = Start_Point_1.transform.position;
			
			GameObject.FindGameObjectWithTag ("seeder").GetComponent<Pick_seeder> ().enabled = true;
			GameObject.FindGameObjectWithTag ("fields_plane").GetComponent<General_Texture_Change> ().enabled = false; 
			
			StartCoroutine (Level_Panels ());
		} 
		
		else if (PlayerPrefs.GetInt ("Level_num") == 2) {
			Labels [2].SetActive (true);
			Lev_3.SetActive (true);
			Field_1.SetActive (true);
			Player.transform.position = Start_Point_1.transform.position;
			
			GameObject.FindGameObjectWithTag ("leveler").GetComponent<Pick_Leveler> ().enabled = true;
			GameObject.FindGameObjectWithTag ("fields_plane").GetComponent<General_Texture_Change> ().enabled = false; 
			
			StartCoroutine (Level_Panels ());
		} 
		
		else if (PlayerPrefs.GetInt ("Level_num") == 3) {
			Labels [3].SetActive (true);
			Lev_4.SetActive (true);
			Field_1.SetActive (true);
			Player.transform.position = Start_Point_1.transform.position;
			
			StartCoroutine (Level_Panels ());
		} 
		
		else if (PlayerPrefs.GetInt ("Level_num") == 4) {
			Labels [4].SetActive (true);
			// Level 4 activates no Field object, unlike levels 0 to 3.
			Lev_5.SetActive (true);
			Player.transform.position = Start_Point_1.transform.position;
			
			StartCoroutine (Level_Panels ());
		} 
		
		else if (PlayerPrefs.GetInt ("Level_num") == 5) {
			Lev_6.SetActive (true);
			Player.transform.position = Start_Point_1.transform.position;
			
		} else if (PlayerPrefs.GetInt ("Level_num") == 6) {
			Lev_7.SetActive (true);
			Player.transform.position = Start_Point_1.transform.position;
			
		} else if (PlayerPrefs.GetInt ("Level_num") == 7) {
			Lev_8.SetActive (true);
			Player.transform.position = Start_Point_1.transform.position;
			
		} else if (PlayerPrefs.GetInt ("Level_num") == 8) {
			Lev_9.SetActive (true);
			// Levels 8, 9 and 10 share frontLinks, and each adds one crop object: Corn, Sun_Flower
			// and Wheat in that order.
			frontLinks.SetActive (true);
			Corn.SetActive (true);
			Player.transform.position = Start_Point_1.transform.position;
			
			
		} else if (PlayerPrefs.GetInt ("Level_num") == 9) {
			Lev_10.SetActive (true);
			frontLinks.SetActive (true);
			Sun_Flower.SetActive (true);
			Player.transform.position = Start_Point_1.transform.position;
			
		} else if (PlayerPrefs.GetInt ("Level_num") == 10) {
			Lev_11.SetActive (true);
			frontLinks.SetActive (true);
			Wheat.SetActive (true);
			Player.transform.position = Start_Point_1.transform.position;
			
		} else if (PlayerPrefs.GetInt ("Level_num") == 11) {
			// Each of levels 11 to 14 turns on one trolley. pick_Trolly later uses the same level
			// numbers to show the matching cargo.
			Lev_12.SetActive (true);
			
			Trolly_SugarCane.SetActive (true);
			Player.transform.position = Start_Point_2.transform.position;
			
		} else if (PlayerPrefs.GetInt ("Level_num") == 12) {
			Lev_13.SetActive (true);
			
			Trolly_Animals.SetActive (true);
			Player.transform.position = Start_Point_2.transform.position;
			
		} else if (PlayerPrefs.GetInt ("Level_num") == 13) {
			Lev_14.SetActive (true);
			
			Trolly_Wood.SetActive (true);
			Player.transform.position = Start_Point_2.transform.position;
			
		} else if (PlayerPrefs.GetInt ("Level_num") == 14) {
			Lev_15.SetActive (true);
			
			Trolly_Wheat.SetActive (true);
			Player.transform.position = Start_Point_2.transform.position;
			
		} 
	
	
	}
	
	/// <summary>
	/// Waits two seconds of scaled game time, then hides all labels. If Time.timeScale is 0 before
	/// then, the wait does not finish.
	/// </summary>
	IEnumerator Level_Panels ()
	{
		print ("i am here");
		yield return new WaitForSeconds (2);
		
		foreach (GameObject label in Labels)
			label.SetActive (false);
			
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
