using UnityEngine;

/// <summary>
/// curcharacter starts at 0, and both animate methods have empty bodies.
/// </summary>
public class gamecontroll : MonoBehaviour {

	public int curcharacter=0;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void animatechr1()
	{
	
	}

	public void animatechr2()
	{

	}
}
