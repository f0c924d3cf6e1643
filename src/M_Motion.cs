/*
 * Controls a second animated character. It switches between models and avatars, crossfades its
 * Animator into the states named m1 to m10, and spawns effect prefabs at its position. It records
 * and replays the Animator the same way F_Motion does. Start caches the Animator and the starting
 * position that reset restores. Update moves playback time forward while playbackFlag is set.
 */
using UnityEngine;

public class M_Motion : MonoBehaviour
{

    public Animator M_Anim;
    public bool playbackFlag;

    /// <summary>
    /// True means the next Mud call creates the mud effect; false means it destroys the stored
    /// instance.
    /// </summary>
    public bool MuFlg = true;
    public Vector3 orgpos;

    public GameObject effect;
    public GameObject e;
    public GameObject f;

    public GameObject Cycloneef;
    public GameObject Spurtef;
    public GameObject Mudef;
    public GameObject SmokEf;

    private GameObject Cycl;
    private GameObject Spcl;
    private GameObject Mucl;
    private GameObject SmCl;

    public Avatar[] av;
    public Avatar z;
    public GameObject[] ch;
    public int ccount=0;

    public void nextch_m()
    {
        // Hides the current model, moves ccount to the next index and wraps it to 0 at ch.Length,
        // so av needs an entry for every index of ch.
        ch[ccount].gameObject.SetActive(false);
        ccount++;
        if (ccount >= ch.Length)
        {
            ccount = 0;
        }
        ch[ccount].gameObject.SetActive(true);
        
        M_Anim.avatar = av[ccount];

    }


    // Use this for initialization
    void Start()
    {
        
        M_Anim = GetComponent<Animator>();
        orgpos = gameObject.transform.position;

    }

    public void Cyclone()
    {

        // Spawned one unit below the character's position and parented so it follows the
        // character.
        Cycl = Instantiate(Cycloneef, gameObject.transform.position + new Vector3(0, -1, 0), Quaternion.identity) as GameObject;
        Cycl.gameObject.transform.parent = gameObject.transform;
    }
    public void Spurt()
    {

        Spcl = Instantiate(Spurtef, gameObject.transform.position + new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        Spcl.gameObject.transform.parent = gameObject.transform;
    }

    public void smoke()
    {

        SmCl = Instantiate(SmokEf, gameObject.transform.position + new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        SmCl.gameObject.transform.parent = gameObject.transform;
    }

    public void Mud()
    {
        if (MuFlg)
        {
            MuFlg = false;
            // Unlike the other effects, this one is not parented, so it stays where it was
            // created.
            Mucl = Instantiate(Mudef, gameObject.transform.position + new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        }
        else
        {
            MuFlg = true;
            Destroy(Mucl);
        }
    }

    // Update is called once per frame
    void Update()
    {

        if (playbackFlag)
        {
            print("playbackflag");
            float time = M_Anim.playbackTime + Time.deltaTime;
            if (time > M_Anim.recorderStopTime)
            {
                time = 0.0F;
            }

            // Loops back to 0 once time passes the end of the recording, so the replay repeats
            // until Splay is called.
            M_Anim.playbackTime = time;
        }
    }

    public void reset()
    {
        // Restores only the position captured in Start; rotation and animation state are left as
        // they are.
        transform.position = orgpos;
    }


    public void m1()
    {
        // The second argument is the transition length as a fraction of the state's length, so 1
        // fades across one full length of the state.
        M_Anim.CrossFade("m1", 1);
    }

    public void m2()
    {
        M_Anim.CrossFade("m2", 1);
    }

    public void m3()
    {
        M_Anim.CrossFade("m3", 1);
        // Spawned 2 units below and 1 unit behind in world space, not parented, so it stays where
        // it was created.
        e = Instantiate(effect, gameObject.transform.position + new Vector3(0, -2, -1), Quaternion.identity) as GameObject;
    }

    public void m4()
    {
        M_Anim.CrossFade("m4", 1);

    }

    public void m5()
    {
        M_Anim.CrossFade("m5", 1);
    }

    public void m6()
    {
        // A duration of 0.001 makes this switch almost instant, unlike the other states.
        M_Anim.CrossFade("m6", 0.001f);

    }

    public void m7()
    {
        M_Anim.CrossFade("m7", 1);

    }

    public void m8()
    {
        M_Anim.CrossFade("m8", 1);

    }

    public void m9()
    {
        M_Anim.CrossFade("m9", 1);

    }

    public void m10()
    {
        M_Anim.CrossFade("m10", 1);

    }



    public void mrec()
    {
        print("mrecording ****************");

        // Buffers up to 5000 frames of Animator state for mplay to replay.
        M_Anim.StartRecording(5000);
    }

    public void mstoprec()
    {

        M_Anim.StopRecording();
        print("stoping M rec******** ");
    }

    public void mplay()
    {
        print("playing ***************");
        playbackFlag = true;
        M_Anim.StartPlayback();
        // Set after StartPlayback so the replay begins at the start of the recording.
        M_Anim.playbackTime = 0;
    }

    public void Splay()
    {
        print("Stop play ***************");
        playbackFlag = false;
        M_Anim.StopPlayback();
    }

}
