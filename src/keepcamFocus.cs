using UnityEngine;

public class keepcamFocus : MonoBehaviour {
	public GameObject f;
	public GameObject m;
	public GameObject cam;
	public float m_val;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// f.z 12, m.z 2, m_val 5 gives z 2; x and y stay zero.
		this.gameObject.transform.position = new Vector3(0.0f, 0.0f, (f.gameObject.transform.position.z - m.gameObject.transform.position.z)/m_val);

	}
}
