using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the wheat watering material when a "Water_machine" tagged object enters.
/// </summary>
public class Wheat_Watering_Textures : MonoBehaviour {

    public Material Wheat_Watering_Material;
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
            rend.material = Wheat_Watering_Material;
        }
	
	}
}
