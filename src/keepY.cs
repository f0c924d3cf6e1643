using UnityEngine;

public class keepY : MonoBehaviour {
	public float ypos;
	public GameObject ground;

	// Use this for initialization
	void Start () {
		// Start overwrites any Inspector value, so the floor is always height zero.
		ypos = 0.0f;
	}
	
	// Update is called once per frame
	void Update () {
		if(this.gameObject.transform.position.y <= ypos){
			this.gameObject.transform.position = new Vector3(this.gameObject.transform.position.x, ypos, this.gameObject.transform.position.z);
		}
	}
}
