using UnityEngine;

public class Corn_Watering : MonoBehaviour
{
	public Material Corn_Watering_Material;
	Renderer rend;

    // Use this for initialization
    void Start()
	{
		rend = GetComponent<Renderer>();
	}
	
	// Update is called once per frame
	void Update()
	{
		
	}

	public void OnTriggerEnter(Collider col)
	{
		
		// Only the sprayer's trigger counts. Enabling the renderer shows corn that starts hidden.
		if(col.gameObject.tag == "Water_machine")
		{
			rend.enabled = true;
			rend.material = Corn_Watering_Material;
		}
	}
}
