using UnityEngine;

public class keepo_prev : MonoBehaviour {
	public float ypos;
	public Vector3 orpos;

	// Use this for initialization
	void Start () {
		ypos = this.gameObject.transform.position.y;
		orpos = this.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		// Any height change, however small, snaps the whole position back to its start.
		if(this.gameObject.transform.position.y != ypos){
			this.gameObject.transform.position = orpos;
		}
	}
}
