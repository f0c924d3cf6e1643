/*
 * Cross-fades a legacy Animation component to the clip named by typed text, or to "jump" while R
 * is held.
 */
using UnityEngine;

public class tstanimtn : MonoBehaviour {
	public Animation anim;
	public string comand;
	public AnimationClip[] clips;
	// Use this for initialization
	void Start () {
		anim = GetComponent<Animation>();
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKey (KeyCode.R)) {
			anim.CrossFade("jump");
		}
	}
	public void OnValueChange(string sstr){
		comand = sstr;
	}

	public void EndEdit(string str) {
		// This skips names that have no state or clip.
		if(anim[comand] != null && anim[comand].clip != null) {
			anim.CrossFade(comand);
		}
		print ("end edit");
	}
}
