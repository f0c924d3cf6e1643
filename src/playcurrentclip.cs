/*
 * Keeps the object inside a box around its start position, lets two UI sliders set the camera's
 * zoom and pitch, and can play any state on this object's Animator at a given speed. Start must
 * run first, because it caches the Animator and the start position and wires both sliders.
 */
using UnityEngine;
using UnityEngine.UI;

public class playcurrentclip : MonoBehaviour {
    public GameObject sophi;
    public GameObject pl;
    public GameObject currentpl;
	public Animator final2;
	public Animator soanim;
	public AnimatorStateInfo info;
	public float ypos;
	public Vector3 orpos;
    public Camera cam;

	public Slider zoomsl;
	public Slider rotsl;

	public GameObject[] players;

	// Use this for initialization
	void Start () {
		final2 = GetComponent<Animator> ();
		ypos = gameObject.transform.position.y;
		orpos = transform.position;
		zoomsl.onValueChanged.AddListener ((float a)=>{
			zoomcam();
		});
		rotsl.onValueChanged.AddListener ((float a)=>{
			rotattecam();
		});

	}
	void Update() {
		restrictmotion ();
	}
	
	public void playall (string animname, float speed) {
		print ("in play all");
		final2.Play (animname);
		final2.speed = speed;
	}

	void restrictmotion() {
		// If the object leaves its box, it snaps back to its start position. The box is 2 units
		// either side on x, and from 3 behind to 2 ahead on z. With orpos.z = 0, a z of -3 counts
		// as outside and resets.
		if(transform.position.x <= orpos.x-2f || transform.position.x >= orpos.x+2f){
			transform.position = orpos;
		}
		if(transform.position.z <= orpos.z-3f || transform.position.z >= orpos.z+2f){
			transform.position = orpos;
		}
	}


	public void zoomcam() {
        // This tests the current field of view, not the slider value. From 60 the camera takes the
        // slider value, while from 120 it resets to 41 instead.
        if(cam.fieldOfView <= 100f && cam.fieldOfView >= 28f){
            cam.fieldOfView = zoomsl.value;

        }else{
            cam.fieldOfView = 41f;
        }

	}
	public void rotattecam() {
		cam.transform.eulerAngles = new Vector3(rotsl.value,180f,0f);
	}

		public void switchplayer () {
	
	}

}
