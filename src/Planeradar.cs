/*
 * Occasionally launches right1 upward while the Player-tagged object is within 150.1 units: each
 * such frame has about a one-in-299 chance.
 */
using UnityEngine;
public class Planeradar : MonoBehaviour {
	public Transform target;
	public GameObject right1;
	public GameObject rightw;
	// Use this for initialization
	void Awake () {
		// Needs a Player-tagged object when this wakes; target is cached once here.
		target = GameObject.FindWithTag("Player").transform;
	}
	
	// Update is called once per frame
	void Update () {
		if (target && CheckMissile()){
			float chance = Random.Range(1,300);
			if(chance==72){
				rightw = Instantiate(right1, transform.position, Quaternion.identity) as GameObject;
				rightw.rigidbody.AddForce(transform.up*500f);
				Destroy(rightw,7f); 
			}			
		}
	}
	bool CheckMissile()
    {
        bool retVal = false;

        float dist = Vector3.Distance(transform.position, target.position);
        if (dist < 150.1f)
        {
            retVal = true;
        }
        return retVal;
    }
}
