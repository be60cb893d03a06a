using UnityEngine;

/// <summary>
/// Keeps this object facing xss each frame; xss must be assigned in the Inspector.
/// </summary>
public class lookAt : MonoBehaviour {

	
	private Vector3 vectorVar;

	public Transform xss;
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        transform.LookAt (xss);
		
	}
}
