using UnityEngine;

public class songshuffle : MonoBehaviour {
    public AudioClip[] aud;
    public AudioSource aus;
    public int acount;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
    public void changeaudio () {
        // Plays clips in order and wraps to the first after the last.
        acount = acount + 1;
        if(acount >= aud.Length) {
            acount = 0;
        }
        aus.clip = aud[acount];
        aus.Play();
    }
}
