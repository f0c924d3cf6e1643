using UnityEngine;

public class protectfromtilt : MonoBehaviour {
    public Vector3 position;
    public Quaternion rotation;

    // Use this for initialization
    void Start () {
        // Stores the main camera's starting pose so Update can spot any later movement.
        position = Camera.main.transform.position;
        rotation = Camera.main.transform.rotation;
    }
	
	// Update is called once per frame
	void Update () {
	    if(position != Camera.main.transform.position)
        {
            print("camera moving");
        }

	    if(rotation != Camera.main.transform.rotation)
        {
        }

	}
}
