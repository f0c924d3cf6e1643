using UnityEngine;

public class charcontroll : MonoBehaviour {

	public GameObject[] AllChr;
	public GameObject chr1,cln;
	public int chrcount;
	public bool saved;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// One clone of chr1 per setting of saved, because the flag is cleared before cloning.
	/// </summary>
	public void spawnchr()
	{
		if(saved)
		{

			saved=!saved;
			cln=Instantiate(chr1,gameObject.transform.position,Quaternion.identity)as GameObject;

		}
	}
}
