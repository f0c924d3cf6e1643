using UnityEngine;

public class backkey : MonoBehaviour {
	public static GameObject ev;

	void Awake () {
		// Found here, before control's Start hides it, so globalval.storyline can show it again.
		ev=GameObject.Find("Everyplay");
	}
}
