/*
 * Drives one animated character: public methods spawn effect prefabs around it, switch between
 * alternative models and their avatars, toggle UI objects, and record and replay its Animator.
 * Start caches the Animator, the starting position and the explosion delay. Update then runs the
 * explosion countdown started by explef and moves replay time forward while playbackFlag is set. A
 * recording must be started with frec and stopped with fstoprec before fplay replays it, and Splay
 * ends the replay.
 */
using UnityEngine;

public class F_Motion : MonoBehaviour
{
    public Animator F_Anim;
    public bool playbackFlag;

    public bool pan = false;
    public bool my3flg = true;
    /// <summary>
    /// True means the next mysef call creates the effect; false means it destroys the instance held
    /// in mycl. my3flg plays the same role for mysef3.
    /// </summary>
    public bool myflg = true;
    /// <summary>
    /// Set by explef and cleared by Update once the delayed explosion has been spawned.
    /// </summary>
    public bool fire = false;
    public Vector3 orgpos;

    public GameObject pang;
    public GameObject effect;
    public GameObject e;
    public GameObject male;
    public GameObject F_Hand;
    public GameObject[] ch;
    public Avatar[] av;
    public int ccount = 0;

    //MysticalOccult MysticalOccult_Additional ,Blast , Thunderbolt, Magic Blast, Explode
    public GameObject mystical;
    public GameObject mystical2;
    public GameObject mystical3;
    public GameObject blast;
    public GameObject thunder;
    public GameObject magic;
    public GameObject explode;

    public GameObject CamRot;
    

    private GameObject mycl;
    private GameObject my2cl;
    private GameObject my3cl;
    private GameObject blcl;
    private GameObject magccl;
    private GameObject explcl;
    private GameObject thef;
    /// <summary>
    /// Copy of the configured delay taken in Start, so that delayt can be restored after each
    /// explosion, since Update counts delayt down to zero.
    /// </summary>
    public float dt = 0;

    public float delayt = 2f;

    public GameObject nav;

    /// <summary>
    /// ch and av share the index ccount, so av needs an entry for every index ccount can reach. The
    /// index wraps to 0 once it reaches ch.Length.
    /// </summary>
    public void nextch_f()
    {
        ch[ccount].gameObject.SetActive(false);
        ccount++;
        if (ccount >= ch.Length)
        {
            ccount = 0;
        }
        ch[ccount].gameObject.SetActive(true);

        // The Animator keeps running on this object, so the avatar is swapped to match the model
        // that has just been shown.
        F_Anim.avatar = av[ccount];

    }
    public void magef()
    {

        // Spawned 3 units ahead and 3 units up, then parented so it moves with the character; each
        // call adds a new instance and magccl keeps only the latest.
        magccl = Instantiate(magic, gameObject.transform.position + transform.forward * 3 + new Vector3(0, 3, 0), gameObject.transform.localRotation) as GameObject;
        magccl.gameObject.transform.parent = gameObject.transform;
    }

    public void mysef()
    {
        if (myflg)
        {

            // First call of each pair creates the effect 0.3 units above the character; the next
            // call destroys it.
            mycl = Instantiate(mystical, gameObject.transform.position + new Vector3(0, 0.3f, 0), Quaternion.identity) as GameObject;
            mycl.gameObject.transform.parent = gameObject.transform;
            myflg = !myflg;
        }
        else
        {
            Destroy(mycl);
            myflg = !myflg;
        }
    }
    public void close()
    {
        Application.Quit();
    }
    public void mysef2()
    {
        // Positioned half a unit below the hand but parented to this character rather than to the
        // hand.
        my2cl = Instantiate(mystical2, F_Hand.gameObject.transform.position + new Vector3(0, -0.5f, 0), Quaternion.identity) as GameObject;

        my2cl.gameObject.transform.parent = gameObject.transform;
    }
    public void mysef3()
    {
        print("in mys3");
        if (my3flg)
        {
            // This instance is parented to male rather than to this character, so it follows that
            // other object.
            my3cl = Instantiate(mystical3, male.gameObject.transform.position + new Vector3(0, 0.5f, 0), Quaternion.identity) as GameObject;
            my3flg = !my3flg;
            my3cl.gameObject.transform.parent = male.gameObject.transform;
        }
        else
        {
            Destroy(my3cl);
            my3flg = !my3flg;
        }
    }
    public void blastef()
    {
        blcl = Instantiate(blast, gameObject.transform.position + transform.forward + new Vector3(0, 2, 0), transform.localRotation) as GameObject;
        blcl.gameObject.transform.parent = gameObject.transform;
    }

    public void explef()
    {

        // Only starts the countdown; Update spawns the explosion once delayt reaches zero, and
        // calling again mid-countdown does not restart it.
        fire = true;
    }

    public void thunef()
    {
        thef = Instantiate(thunder, gameObject.transform.position + transform.forward * 5 + new Vector3(0, 3, 0), gameObject.transform.localRotation) as GameObject;

        thef.gameObject.transform.parent = gameObject.transform;

    }

    public void shownav()
    {
        if (nav.gameObject.activeSelf)
        {
            nav.gameObject.SetActive(false);
        }
        else
        {
            nav.gameObject.SetActive(true);
        }
    }


    // Use this for initialization
    void Start()
    {
        dt = delayt;
        
        orgpos = gameObject.transform.position;


        F_Anim = GetComponent<Animator>();

            // Hidden at start, so the first hideop call shows pang and disables CamRot.
            pang.SetActive(false);
    }
    public void resetG()
    {

        // Reloads the first scene in the build, which discards all runtime state, including
        // spawned effects and recordings.
        Application.LoadLevel(0);
    }
    public void hideop()
    {
        // pang and CamRot are kept in opposite states: showing one disables the other.
        if (pang.activeSelf)
        {
            CamRot.gameObject.SetActive(true);
            pang.SetActive(false);
        }
        else
        {
            CamRot.gameObject.SetActive(false);
            print("pan false");
            pang.SetActive(true);
        }
    }
    // Update is called once per frame
    void Update()
    {

        if (fire)
        {
            // With delayt at 2, the explosion appears about two seconds after explef, for example
            // after about 120 frames at 60 fps.
            delayt -= Time.deltaTime;
            if(delayt <= 0)
            {
                // Not parented, so it stays where it was spawned; e is overwritten by each new
                // explosion.
                e = Instantiate(explode, gameObject.transform.position + transform.forward * 5 + new Vector3(0, 0.5f, 0), transform.localRotation) as GameObject;
                fire = false;
                delayt = dt;
            }

        }

        if (playbackFlag)
        {
            print("playbackflag");
            // Advances replay by real frame time and loops back to 0 once it passes the end of the
            // recording.
            float time = F_Anim.playbackTime + Time.deltaTime;
            if (time > F_Anim.recorderStopTime)
            {
                time = 0.0F;
            }

            F_Anim.playbackTime = time;
        }

    }

    public void frec()
    {
        print("mrecording ****************");

        // Starts buffering up to 5000 frames of Animator state for later playback.
        F_Anim.StartRecording(5000);
    }

    public void fstoprec()
    {

        F_Anim.StopRecording();
        print("stoping M rec******** ");
    }

    public void fplay()
    {
        print("playing ***************");
        playbackFlag = true;
        F_Anim.StartPlayback();
        // Set after StartPlayback so the replay begins at the start of the recording.
        F_Anim.playbackTime = 0;
    }

    public void Splay()
    {
        print("Stop play ***************");
        playbackFlag = false;
        F_Anim.StopPlayback();
    }

}
