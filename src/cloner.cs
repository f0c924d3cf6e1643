using UnityEngine;

public class cloner : MonoBehaviour {

	public GameObject cln;
	public GameObject c;
	public float tst;
	// Use this for initialization
	void Start () {
		tst=c.gameObject.GetComponent<testval>().test;
	}
	
	// Update is called once per frame
	void Update () {
		// Clones c once each time testval.test differs from the last value seen.
		if(c.gameObject.GetComponent<testval>().test!=tst)
		{
			cln=Instantiate(c,transform.position,Quaternion.identity)as GameObject;
			tst=c.gameObject.GetComponent<testval>().test;
		}
	}
}
