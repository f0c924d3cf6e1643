/*
 * Every frame shows ob1 and hides ob2 when obj is true, or the reverse when false; toggleobj flips
 * obj, so the swap appears next frame.
 */
using UnityEngine;

public class gmmanager : MonoBehaviour
{

    public bool obj;
    public GameObject ob1, ob2, ob3;

    void Start()
    {
       
    }

    void Update()
    {
        if (obj==true)
        {
            ob1.SetActive(true);
            ob2.SetActive(false);
        }
        else
        {
            ob1.SetActive(false);
            ob2.SetActive(true);
        }
    }

    public void toggleobj()
    {
        obj = !obj;
    }

}
