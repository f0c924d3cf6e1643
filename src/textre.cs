using UnityEngine;

public class textre : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Reads raw image bytes; LoadImage resizes the 1x1 placeholder to fit the image.
		TextAsset textAsset = Resources.Load ("Texture") as TextAsset;     

		Texture2D tx = new Texture2D(1,1);

		tx.LoadImage(textAsset.bytes);
print("tex");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
