using UnityEngine;

public class test : MonoBehaviour {
	public GameObject sp;
	public GameObject spdy;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	if(Input.GetKeyDown(KeyCode.A)) {
				print ("hai");
				// Each A press spawns a new copy at the origin, and sp keeps only the latest one.
				sp = Instantiate (spdy, new Vector3 (0, 0, 0), Quaternion.identity) as GameObject;
			}
	}
public void testt() {
		sp = Instantiate (spdy, new Vector3 (0, 0, 0), Quaternion.identity) as GameObject;
		print ("spider man key pressed!!");
}
}
