using UnityEngine;

public class control : MonoBehaviour {

	public GameObject spidey,maya,mario,hulk,ev;

	// Use this for initialization
		
	void Start () {
		// An object named Everyplay must be active in the scene, or Find returns null and
		// SetActive throws.
		ev=GameObject.Find("Everyplay");
		ev.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {

		// GetKeyDown is true on the frame a key goes down, so each press flips its character once.
		// Keys are S, M, H and A.
		if(Input.GetKeyDown(KeyCode.S))
		{
			if(spidey.activeSelf)
			{
				spidey.SetActive(false);
			}else
			{
				spidey.SetActive(true);
			}
		}
		if(Input.GetKeyDown(KeyCode.M))
		{
			if(maya.activeSelf)
			{
				maya.SetActive(false);
			}else
			{
				maya.SetActive(true);
			}
		}
		//hulk
		if(Input.GetKeyDown(KeyCode.H))
		{
			if(hulk.activeSelf)
			{
				hulk.SetActive(false);
			}else
			{
				hulk.SetActive(true);
			}
		}

		//mario
		if(Input.GetKeyDown(KeyCode.A))
		{
			if(mario.activeSelf)
			{
				mario.SetActive(false);
			}else
			{
				mario.SetActive(true);
			}
		}
	}
}
