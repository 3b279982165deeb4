using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the ploughed field material when a "hall" tagged object enters.
/// </summary>
public class TextureChange : MonoBehaviour {

    public Material Field_Material;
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
        if (col.gameObject.tag == "hall")
        {
            rend.enabled = true;
            rend.material = Field_Material;
        }
	
	}
}
