using UnityEngine;

public class getclipcount : MonoBehaviour {
	
    public RuntimeAnimatorController anim;
    public AnimationClip[] allclips ;


	// Use this for initialization
	void Start () {
	    // Copied once in Start, so later changes to anim are missed.
	    allclips= anim.animationClips;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
