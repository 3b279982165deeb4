using UnityEngine;

/// <summary>
/// Holds the back links raised at a fixed angle every frame while enabled.
/// </summary>
public class Links_Rotate_Up : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
        
        
    }
	
	// Update is called once per frame
	void Update () {

        gameObject.transform.localRotation = Quaternion.Euler(-60.87f, 0, 0);
    }
}
