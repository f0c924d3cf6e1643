/*
 * Records an Animator's motion into its built-in recording buffer and replays it by driving
 * playbackTime itself, with an on-screen Pause/Stop overlay during playback. Buttons call startrec
 * or rec to begin recording and stoprec or stpr to end it, then startplay or ply to replay it and
 * stopplay to end replay. playbackFlag is shared state: Update advances time only while it is set,
 * and OnGUI draws the overlay while it or pauseflg is set. Most handlers also play aud as a click
 * sound.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class recorder : MonoBehaviour {

	public Animator animator;

	bool playbackFlag = false;
	public string folder = "ScreenshotMovieOutput";
	public GameObject[] todisable;

	public bool enableflag;
	public GameObject cam;
	public bool recvid;
	string realFolder = string.Empty;
	public int frameRate = 25;
    public float everc = 60f;


	public int sizeMultiplier = 1;
	public float capdelay = 0.03f;
	public float speed = 1f;

    public bool pauseflg;
    public GameObject evpl;
    public bool evplflg = true;
    public GameObject canvas;
    public GameObject robos;

    public static bool ShowEvPlay;
    public AudioSource aud;

    public Animator anim;
    public AnimatorStateInfo info;
    public float rotval;
    public Vector3 rotateDegreesPerSecond;
    public GameObject reccam;
    public GameObject prevwr;
    public static GameObject plyr;


    public GameObject previewer;
    // Use this for initialization
    void Start () {
        reccam.SetActive(false);
        Debug.Log(animator);
        evpl = GameObject.Find("Everyplay");
    }

	void OnGUI()
	{  GUI.contentColor = Color.red;
		
		//---------------------------------------------Playback Start/Stop---------------
		if (playbackFlag || pauseflg)
		{if (GUI.Button(new Rect(485, 20, 200, 200), "pause"))
            {
				// Both flags flip together, so a pause clears playbackFlag and sets pauseflg. The
				// overlay stays up through the OR test, while Update stops advancing time.
				playbackFlag = !playbackFlag;
                pauseflg = !pauseflg;
            }

			if (GUI.Button(new Rect(280, 20, 200, 200), "Stop"))
			{aud.Play();
               		canvas.SetActive(false);
				stopplay();pauseflg = false;
			}

		}
    }
	
	// Update is called once per frame
	void Update () {
		
		if (playbackFlag)
		{
            print("playbackflag");
			// Time wraps to 0 once it passes recorderStopTime, so the recording loops. For
			// example, a recording that stops at 4.0 goes from 3.99 plus 0.02 to 0.
			float time = animator.playbackTime + Time.deltaTime;
			if (time > animator.recorderStopTime)
            {
				time = 0;
			}
			animator.playbackTime = time;
		}
	}

	//---Button

	public void startrec() {reccam.SetActive(true);
        print("inrec");aud.Play();
        // The argument is the number of frames the Animator keeps in its recording buffer.
        animator.StartRecording(5000);
		Debug.Log("**StartRecording");
	}

	public void rec () {aud.Play();
        print("recording ******** ");
        animator.StartRecording(5000);
	}
	public void stoprec () {aud.Play();
		animator.StopRecording();
        print("stoping ******** ");
		Debug.Log("**StopRecording");
		Debug.Log("recorderStartTime:" + animator.recorderStartTime);
		Debug.Log("recorderStopTime:" + animator.recorderStopTime);
	}
	public void stpr () {
        print("stoping *************");aud.Play();
        animator.StopRecording();
	}


	//---case1
	public void ply () {
        print("playing ***********");
        aud.Play();cam.SetActive (true);canvas.SetActive(true);
		playbackFlag = true;
		animator.StartPlayback();
		// Playback starts from time 0 each time.
		animator.playbackTime = 0;
	}

	public void startplay () {aud.Play();canvas.SetActive(true);
		// The objects in todisable are hidden during playback and shown again by stopplay.
		for(int i = 0; i <= todisable.Length - 1; i++)
		{
			todisable[i].SetActive(false);
		}
		cam.SetActive (true);
		playbackFlag = true;
		animator.StartPlayback();
		animator.playbackTime = 0;
	}
	/// <summary>
	/// This method undoes startplay. It hides the camera, restores todisable and clears
	/// playbackFlag before stopping the Animator's playback.
	/// </summary>
	public void stopplay () {aud.Play();evpl.SetActive(false);
		cam.SetActive (false);
		for(int i = 0; i <= todisable.Length - 1; i++)
		{
			todisable[i].SetActive(true);
		}
		playbackFlag = false;
		animator.StopPlayback();
	}


	public void exit () {
		Application.Quit();
	}
    public void nxtpl () {
    }
}
