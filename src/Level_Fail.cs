/*
 * Gives each level a time limit and counts it down once per second in TimeLeft, writing the
 * remaining seconds to TimeText. When the count reaches zero, it freezes time, hides PlayPanel,
 * calls three AdsManager methods and shows Level_Fail_Panel.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Level_Fail : MonoBehaviour {

	public GameObject PlayPanel;
	public GameObject Level_Fail_Panel;
	public Text TimeText;


	int time;
	// Use this for initialization
	void Start () {
		// Level 0 gets 200 seconds, level 1 gets 180 and level 2 gets 160. From level 3 each level
		// gets 10 less, so level 14 gets 40.
		if(PlayerPrefs.GetInt("Level_num")==0){
		
		time =200;
		}
		else if(PlayerPrefs.GetInt("Level_num")==1){
			
			time =180;
		}
		else if(PlayerPrefs.GetInt("Level_num")==2){
			
			time =160;
		}
		else if(PlayerPrefs.GetInt("Level_num")==3){
			
			time =150;
		}
		
		
		else if(PlayerPrefs.GetInt("Level_num")==4){
			
			time =140;
		}
		else if(PlayerPrefs.GetInt("Level_num")==5){
			
			time =130;
		}
		else if(PlayerPrefs.GetInt("Level_num")==6){
			
			time =120;
		}
		else if(PlayerPrefs.GetInt("Level_num")==7){
			
			time =110;
		}
		else if(PlayerPrefs.GetInt("Level_num")==8){
			
			time =100;
		}
		else if(PlayerPrefs.GetInt("Level_num")==9){
			
			time =90;
		}
		
		else if(PlayerPrefs.GetInt("Level_num")==10){
			
			time =80;
		}
		else if(PlayerPrefs.GetInt("Level_num")==11){
			
			time =70;
		}
		
		
		else if(PlayerPrefs.GetInt("Level_num")==12){
			
			time =60;
		}
		else if(PlayerPrefs.GetInt("Level_num")==13){
			
			time =50;
		}
		
		
		
		
		else if(PlayerPrefs.GetInt("Level_num")==14){
			
			time =40;
		}
		StartCoroutine (TimeLeft ());
		
	}
	
	IEnumerator TimeLeft(){
		
		while (true) {
			
			// WaitForSeconds runs on scaled time, so the countdown stalls while PlayUiController's
			// pause or a zero timeScale is in effect.
			yield return new WaitForSeconds(1);
			time = time-1;
			TimeText.text =time.ToString();
			
			// The test runs right after the decrement. At level 14, for example, the panel appears
			// on the 40th tick, and the zero timeScale then stops any further ticks.
			if(time==0){
				
				Time.timeScale=0;
				PlayPanel.SetActive(false);
AdsManager.Instance.nativeaddLargeTwo ();
AdsManager.Instance.NativeaSmalldestroytwo ();
AdsManager.Instance.Failed_Complete_Pause ();
				Level_Fail_Panel.SetActive(true);
				
			}
			
			
		}
		
		
	}
	// Update is called once per frame
	void Update () {
	
	}
}
