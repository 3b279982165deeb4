using UnityEngine;

/// <summary>
/// Destroys any "corn" tagged object that enters this trigger.
/// </summary>
public class harvesting : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OnTriggerEnter(Collider coll)
	{
		if(coll.gameObject.tag=="corn"){
			
			Destroy(coll.gameObject);
			
		}
	
	}
}
