/*
 * Copies the names and label texts of buf1's children onto this object's children at matching
 * indices, and stores the names in bufnames. The copy runs whenever the object is enabled and on
 * demand through getbufnames1. buf1parent is shown only while the copy runs.
 */
using UnityEngine;

public class Getnames : MonoBehaviour {

    public Transform buf1;
    public Transform buf2;

    public GameObject buf1parent;
    public GameObject buf2parent;

    public string[] bufnames;
    
    public bool disabled;

    public void getbufnames1()
    {
        buf1parent.gameObject.SetActive(true);

        // This object's child list and bufnames both need at least as many entries as buf1 has
        // children, because each index is used on all three.
        for (int t = 0; t <= buf1.childCount - 1; t++)
        {
            if (buf1.GetChild(t)!=null)
            {
                transform.GetChild(t).name = buf1.GetChild(t).name;
                bufnames[t] = buf1.GetChild(t).name;  
                print(buf1.GetChild(t).name);
                // Each child on both sides must have a Text somewhere beneath it; only the first
                // one found is copied.
                gameObject.transform.GetChild(t).GetComponentInChildren<UnityEngine.UI.Text>().text = buf1.GetChild(t).GetComponentInChildren<UnityEngine.UI.Text>().text;
            }
        }
        buf1parent.gameObject.SetActive(false);
    }
    void OnEnable()
    {
        buf1parent.gameObject.SetActive(true);
        // Same copy as getbufnames1, so the names and labels are refreshed every time this object
        // becomes active.
        for (int r = 0; r<= buf1.childCount - 1; r++)
        {
            if (buf1.GetChild(r) != null)
            {
                transform.GetChild(r).name = buf1.GetChild(r).name;
                bufnames[r] = buf1.GetChild(r).name;
                print(buf1.GetChild(r).name);
                gameObject.transform.GetChild(r).GetComponentInChildren<UnityEngine.UI.Text>().text = buf1.GetChild(r).GetComponentInChildren<UnityEngine.UI.Text>().text;
            }
        } 
        buf1parent.gameObject.SetActive(false);
    }
    
}
