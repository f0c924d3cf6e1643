/*
 * Every delay seconds, sets the main camera background to a random colour whose channels lie
 * between c1 and c2 and whose alpha lies between a1 and a2.
 */
using UnityEngine;

public class camclreffect : MonoBehaviour {

	public float d2,a1,a2;
	public float dl1,dl2;
	public Color c1;
	public Color c2;
	public Color c3;
	public float delay=3;
	public Color lerpedColor = Color.white;

	// Use this for initialization
	void Start () {
		// d2 keeps the starting interval so each countdown can be restored.
		d2=delay;
	}
	
	// Update is called once per frame
	void Update () {

		delay-=Time.deltaTime;
		if(delay<=0)
		{
			lerpedColor=Color.Lerp(c1,c2,Time.time);
			Camera.main.backgroundColor=new Color(Random.Range(c1.r,c2.r),Random.Range(c1.g,c2.g),Random.Range(c1.b,c2.b),Random.Range(a1,a2));
			delay=d2;
		}
	}
}
