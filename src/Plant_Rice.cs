using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the rice planting material when a "sow_machine" tagged object enters.
/// </summary>
public class Plant_Rice : MonoBehaviour {

    public Material Rice_Planting_Material;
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
            rend.material = Rice_Planting_Material;
        }
	
	}
}
