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

		// GetKey is true on every held frame, so holding a key flips its character each frame.
		// Keys are S, M, H and A.
		if(Input.GetKey(KeyCode.S))
		{
			if(spidey.activeSelf)
			{
				spidey.SetActive(false);
			}else
			{
				spidey.SetActive(true);
			}
		}
		if(Input.GetKey(KeyCode.M))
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
		if(Input.GetKey(KeyCode.H))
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
		if(Input.GetKey(KeyCode.A))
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
