using UnityEngine;
using System.Collections;

public class waitlogic : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	StartCoroutine(Example ());
		print(Time.time);
	}
	
	/// <summary>
	/// When run as a coroutine, waits five seconds between the time prints.
	/// </summary>
	IEnumerator Example()
	{
		print(Time.time);
		print ("waiting");
		yield return new WaitForSeconds(5);
		print(Time.time);
	}
}
