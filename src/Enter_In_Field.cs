/*
 * Drives the flow of entering a field. Touching a trigger tagged "field_entrance" either turns on
 * the water shower on watering levels, or briefly freezes the body while Instruction_2 shows.
 * Either path then starts a 40-second timer that reveals Finish_Point_1 and flashes Instruction_3
 * for 4 seconds. Leaving the trigger swaps the active link-rotation scripts or turns the shower
 * off, depending on the saved level.
 */
using System.Collections.Generic;
using System.Collections;

using UnityEngine;
using UnityEngine.SceneManagement;


public class Enter_In_Field : MonoBehaviour
{
    public GameObject Instruction_2;
    public GameObject Finish_Point_1;
    public GameObject Instruction_3;
    public GameObject WaterShower;

    // Use this for initialization
    void Start()
    {

    }

    void OnTriggerEnter(Collider Other)
    {
        if (Other.gameObject.CompareTag("field_entrance"))
        {

            // Levels 3, 5 and 7 skip the pause and start the 40-second timer immediately. Their
            // shower is switched off again in OnTriggerExit.
            if (PlayerPrefs.GetInt("Level_num") == 3 || PlayerPrefs.GetInt("Level_num") == 5 || PlayerPrefs.GetInt("Level_num") == 7)
            {
                WaterShower.SetActive(true);

                StartCoroutine(Finish_1_Wait());
            }
            else
            {
                // Only position is frozen here; rotation stays free while Instruction_2 is
                // visible.
                GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition;
                Instruction_2.SetActive(true);

                StartCoroutine("Hall_Down_Wait");
            }
        }
    }



    IEnumerator Hall_Down_Wait()
    {
        yield return new WaitForSeconds(1);
        Instruction_2.SetActive(false);
        // Setting None clears every constraint on the Rigidbody, including any it had before
        // entering, not just the position freeze.
        GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;

        StartCoroutine(Finish_1_Wait()); //To wait until player reached end point
    }

    IEnumerator Finish_1_Wait()
    {
        // The timer runs regardless of where the player is. On non-watering levels the finish
        // appears 41 seconds after entry. Each new entry starts another timer chain.
        yield return new WaitForSeconds(40);

        Finish_Point_1.SetActive(true);
        Instruction_3.SetActive(true);

        StartCoroutine(Instruction_3_Wait());


    }

    IEnumerator Instruction_3_Wait()
    {
        yield return new WaitForSeconds(4);
        Instruction_3.SetActive(false);
    }


    void OnTriggerExit(Collider Other)
    {
        //To switch links orientation after entering in field
        if (Other.gameObject.CompareTag("field_entrance"))
        {
            // Levels 11 to 14 match no branch and change nothing on exit. The first two branches
            // require a tagged object carrying both rotation components.
            if (PlayerPrefs.GetInt("Level_num") == 0 || PlayerPrefs.GetInt("Level_num") == 1 || PlayerPrefs.GetInt("Level_num") == 2
                || PlayerPrefs.GetInt("Level_num") == 4 || PlayerPrefs.GetInt("Level_num") == 6)
            {
                GameObject.FindGameObjectWithTag("back_links").GetComponent<Links_Rotate>().enabled = false;
                GameObject.FindGameObjectWithTag("back_links").GetComponent<Links_Rotate_Up>().enabled = true;
            }
            else if (PlayerPrefs.GetInt("Level_num") == 8 || PlayerPrefs.GetInt("Level_num") == 9 || PlayerPrefs.GetInt("Level_num") == 10)
            {
                GameObject.FindGameObjectWithTag("Front_Links").GetComponent<Rotate_Front_Links>().enabled = false;
                GameObject.FindGameObjectWithTag("Front_Links").GetComponent<Rotate_Front_Links_Up>().enabled = true;
            }
            else if (PlayerPrefs.GetInt("Level_num") == 3 || PlayerPrefs.GetInt("Level_num") == 5 || PlayerPrefs.GetInt("Level_num") == 7)//Watering levels
            {
                WaterShower.SetActive(false);
            }

         }

    }


    void Update()
    {
    }

}
