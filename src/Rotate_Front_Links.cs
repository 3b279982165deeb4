using UnityEngine;

/// <summary>
/// Holds the front links lowered at a fixed angle every frame while enabled.
/// </summary>
public class Rotate_Front_Links : MonoBehaviour {
	
	// Use this for initialization
	void Start () {



    }
	
	// Update is called once per frame
	void Update () {

        gameObject.transform.localRotation = Quaternion.Euler(31.60f, 0, 0);



    }
}
