/*
 * On enable, copies each bufF child's name and Text string onto this object's child at the same
 * index, activating bufFParent only while reading.
 */
using UnityEngine;
using UnityEngine.UI ;

public class getFBuffer : MonoBehaviour {

	// Use this for initialization
    public Transform bufF;
    public GameObject bufFParent;
	void OnEnable () {

        bufFParent.gameObject.SetActive(true);
        // Index i must also exist among this object's children.
        for (int i = 0; i<= bufF.childCount-1;i++)
        {
            if (bufF.GetChild(i)!=null)
            {
                transform.GetChild(i).name = bufF.GetChild(i).name;
                gameObject.transform.GetChild(i).GetComponentInChildren<Text>().text = bufF.GetChild(i).GetComponentInChildren<Text>().text;
            }
        }
        bufFParent.gameObject.SetActive(false);

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
