using UnityEngine;

/// <summary>
/// button_Touch is true only between a mouse press on this collider and its release or exit.
/// </summary>
public class LeftButton : MonoBehaviour {
	public bool button_Touch;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.touchCount > 0 && !button_Touch){
				button_Touch = false;
		}
	}
 	void OnMouseDown(){
		if(!button_Touch){ 
 			button_Touch = true;
		}
 	}
	/// <summary>
	/// Releasing or leaving the collider both clear the flag so it never sticks on.
	/// </summary>
	void OnMouseUp(){
		button_Touch = false;
	}
	public virtual void OnMouseExit(){
	   button_Touch = false;
	}
}
