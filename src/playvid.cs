using UnityEngine;

public class playvid : MonoBehaviour {
	
	/// <summary>
	/// Shown one per second, looping back to the first; needs at least one frame.
	/// </summary>
	public Texture[] frames;



	void Start() {

	}

	// Update is called once per frame
	void Update () {
		// Calculate index
		int animationStep = (int)Time.time % frames.Length;
		// Set current frame
		transform.GetComponent<Renderer>().material.mainTexture = frames [animationStep];
	}
}
