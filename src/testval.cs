using UnityEngine;

public class testval : MonoBehaviour {
	// cloner makes a clone each time this changes.
	public float test;
}
