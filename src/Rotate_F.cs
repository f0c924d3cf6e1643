/*
 * Applies a float callback value as the character's Y rotation and shows the rounded angle in a
 * child Text label each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Rotate_F : MonoBehaviour
{
    public GameObject fchar;
    public GameObject chr1;
    public GameObject chr2;
    public float yrot;

    void Start()
    {
    }


    void Update()
    {
        gameObject.transform.GetComponentInChildren<Text>().text = "Character Rotation  " + yrot + "°";
    }

    public void OnValueChanged(float rot)
    {
        fchar.transform.eulerAngles = new Vector3(fchar.transform.eulerAngles.x, rot, fchar.transform.eulerAngles.z);
        // Display value keeps two decimals: 45.678 becomes 4567.8, rounds to 4568, then 45.68.
        yrot = Mathf.Round(rot * 100) / 100;
    }
}
