/*
 * Keeps copies of the names and label texts of every child under bufParent in two Inspector-sized
 * arrays. It fills them on Start, refills them on bufdatachanged, and fills them once more before
 * loading scene 1. The arrays must be at least childCount long.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class bfferdatamanger : MonoBehaviour {
	public Transform bufParent;
	public GameObject load;
	public static string[] bfnames;


	public string[] bfnames_dbg,bftext;
	public int c;
	public string buftext="none";

	void Start () {

		for(int i=0;i<=bufParent.childCount-1;i++)
		{
			if(bufParent.GetChild(i)!=null)
			{
				// c counts the entries captured; bufdatachanged sets it back to 0 and captures
				// them again.
				bfnames_dbg[c]=bufParent.GetChild(i).name;
				bftext[c]=bufParent.GetChild(i).GetComponentInChildren<Text>().text;
				c++;

			}

		}

	}

	public void changeBufText()
	{
		GameObject selected = EventSystem.current.currentSelectedGameObject;
		print("in change text");
		// The value none means no text is pending, so the label stays as it is.
		if(buftext!="none")
		{

			selected.gameObject.GetComponentInChildren<Text>().text=buftext;
		}
	}
	public void bufdatachanged()
	{
		c=0;
		for(int i=0;i<=bufParent.childCount-1;i++)
		{
			if(bufParent.GetChild(i)!=null)
			{
				bfnames_dbg[c]=bufParent.GetChild(i).name;
				bftext[c]=bufParent.GetChild(i).GetComponentInChildren<Text>().text;
				c++;

			}

		}
	}
	// Update is called once per frame
	void Update () {

	}

	public void savebufnames()
	{
		// Shows load before the level switch starts.
		load.gameObject.SetActive(true);
		for(int i=0;i<=bufParent.childCount-1;i++)
		{
			if(bufParent.GetChild(i)!=null)
			{
				// Indexes by child position rather than by c.
				bfnames_dbg[i]=bufParent.GetChild(i).name;
				bftext[i]=bufParent.GetChild(i).GetComponentInChildren<Text>().text;

			}

		}
		Application.LoadLevel(1);
	}
}
