using UnityEngine;
using UnityEngine.UI;

public class finish : MonoBehaviour {

	public GameObject ch1,ch2;
	public GameObject Intro;
	public static bool CanvasMirrored;
	public static GameObject canv1=null;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {



	}

	/// <summary>
	/// Shows Intro and hides ch1. ch2 and the static fields are not touched.
	/// </summary>
	public void finishanim()
	{
		Intro.gameObject.SetActive(true);
		ch1.gameObject.SetActive(false);
	}
}
