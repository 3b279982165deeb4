using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Sets the leveller material on this renderer when a "leveler" tagged object enters.
/// </summary>
public class Leveler_Texturing : MonoBehaviour {

    public Material Leveler_Material;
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
        if (col.gameObject.tag == "leveler")
        {
            rend.enabled = true;
            rend.material = Leveler_Material;
        }

	}
}
