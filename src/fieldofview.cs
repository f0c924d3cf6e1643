using UnityEngine;

/// <summary>
/// Attaching this has no effect, because both callbacks are empty.
/// </summary>
public class fieldofview : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

	}
}
