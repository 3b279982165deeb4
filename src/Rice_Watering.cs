using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Shows the rice watering material when a "Water_machine" tagged object enters.
/// </summary>
public class Rice_Watering : MonoBehaviour {

    public Material Rice_Watering_Material;
	 Renderer rend;
	// Use this for initialization
	void Start () {
        rend = GetComponent<Renderer>();
    }

    // Update is called once per frame
    void Update () {
	
	}
	public void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Water_machine")
        {
            rend.enabled = true;
            rend.material = Rice_Watering_Material;
        }
	
	}
}
