/*
 * Changes this object's renderer material when a tagged collider enters its trigger, and switches
 * the renderer on if it was off. "hall" gives Field_Material, "sow_machine" gives
 * Wheat_Sow_Material and "leveler" gives Leveler_Material.
 */
using UnityEngine;
using UnityEngine.UI;

public class General_Texture_Change : MonoBehaviour {
 

    public Material Field_Material;
    Renderer rend;
    public Material Wheat_Sow_Material;


    public Material Wheat_Watering_Material;
    public Material Leveler_Material;




    public Material Rice_Planting_Material;
    public Material Rice_Watering_Material;


    public Material Corn_Planting_Material;
    public Material Corn_Watering_Material;

    void Start ()
	{
        // The Renderer has to sit on this same GameObject, because OnTriggerEnter uses this cached
        // reference.
        rend = GetComponent<Renderer>();
	
	}
     public void OnTriggerEnter(Collider col)
    {
        // The checks are separate ifs. A collider has only one tag, so at most one material is
        // applied per entry.
        if (col.gameObject.tag == "hall")
        {
            rend.enabled = true;
            rend.material = Field_Material;
        }
        if (col.gameObject.tag == "sow_machine")
        {
            rend.enabled = true;
            rend.material = Wheat_Sow_Material;
        }

        if (col.gameObject.tag == "leveler")
        {
            rend.enabled = true;
            rend.material = Leveler_Material;
        }
       



      
        
       
	
	
	
	}
	// Update is called once per frame
	void Update () {
	
	}
}
