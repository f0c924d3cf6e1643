/*
 * Turns a slider into a nudge control. Each value change moves fchar by that amount along world
 * forward or world right, and then the slider snaps back to 0.
 */
using UnityEngine;

public class Move_X : MonoBehaviour {

    public GameObject fchar;
    public GameObject chr1;
    public GameObject chr2;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void OnValueChanged(float xval)
    {
        // The object's name selects the axis: the slider named "Y_F 1" moves along forward, and
        // any other slider moves along right.
        if (gameObject.name=="Y_F 1")
        {
            fchar.transform.position += Vector3.forward * xval;
        }
        else
        {
            fchar.transform.position += Vector3.right * xval;
        }
        // Resetting the value fires the change callback again with 0, which moves nothing; for
        // example, dragging to 0.3 moves fchar 0.3 units and returns the slider to 0.
        gameObject.GetComponent<UnityEngine.UI.Slider>().value = 0;
    }
}
