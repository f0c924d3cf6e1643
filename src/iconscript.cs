using UnityEngine;
using UnityEngine.UI;

public class iconscript : MonoBehaviour {

	public GameObject Gobj;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Icon shows only while Gobj itself is inactive; a parent's deactivation is ignored.
		if(Gobj.gameObject.activeSelf == true){

			this.gameObject.GetComponent<Image>().enabled = false;
		} else {

			this.gameObject.GetComponent<Image>().enabled = true;
		}
	}
}
