using UnityEngine;

/// <summary>
/// Holds the front links raised at a fixed angle every frame while enabled.
/// </summary>
public class Rotate_Front_Links_Up : MonoBehaviour {
	
	// Use this for initialization
	void Start () {



    }
	
	// Update is called once per frame
	void Update () {

        gameObject.transform.localRotation = Quaternion.Euler(-4.1f, 0, 0);



    }
}
