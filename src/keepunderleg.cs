using UnityEngine;

public class keepunderleg : MonoBehaviour {
	public GameObject legpos;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Only y is clamped, to legpos's current height, so this floor follows legpos every frame.
		if(this.gameObject.transform.position.y <= legpos.gameObject.transform.position.y){
			this.gameObject.transform.position = new Vector3(this.gameObject.transform.position.x, legpos.gameObject.transform.position.y , this.gameObject.transform.position.z);
		}


	
	}
}
