using UnityEngine;

/// <summary>
/// Shows the wheat sowing material when a "sow_machine" tagged object enters.
/// </summary>
public class WheatSowTexture : MonoBehaviour {

    public Material Wheat_Sow_Material;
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
        if (col.gameObject.tag == "sow_machine")
        {
            rend.enabled = true;
            rend.material = Wheat_Sow_Material;
        }
        
    }
}
