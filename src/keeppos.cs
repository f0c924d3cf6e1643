/*
 * Snaps the object back to its start position whenever it drifts too far along x or z, checked
 * every frame; height alone never triggers a reset.
 */
using UnityEngine;

public class keeppos : MonoBehaviour {
	public float ypos;
	public Vector3 orpos;

	// Use this for initialization
	void Start () {
		ypos = this.gameObject.transform.position.y;
		orpos = this.transform.position;
	}
	
	// Update is called once per frame
	void Update () {

		restrictmotion ();
	}

	void restrictmotion(){
		if(this.transform.position.x <= orpos.x - 2f || this.transform.position.x >= orpos.x + 2f ) {
			this.transform.position = orpos;
		}
		// The z range is uneven: starting at z 10, reaching 7 or 12 resets it.
		if(this.transform.position.z <= orpos.z - 3 || this.transform.position.z >= orpos.z+2 ) {
			this.transform.position = orpos;
		}
	}
}
