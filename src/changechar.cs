using UnityEngine;

public class changechar : MonoBehaviour {

	public GameObject[] objcts;
	public Avatar[] avtrs;
	public Animator anim;
	public int ccount;
	

	// Use this for initialization
	void Start () {
		anim=gameObject.GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Cycles objcts with a wrap to 0 and sets the avatar of the same index, so avtrs must be at
	/// least as long.
	/// </summary>
	public void changechr()
	{
		print ("changing char");
		objcts[ccount].SetActive(false);
		ccount++;
		if(ccount==objcts.Length)
		{
			ccount=0;
		}
		objcts[ccount].SetActive(true);
		anim.avatar=avtrs[ccount];
	}
}
