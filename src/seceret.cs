/*
 * Shows a hidden button for a limited time when one fixed code is typed, and otherwise passes the
 * typed text to a bfferdatamanger on another object.
 */
using UnityEngine;

public class seceret : MonoBehaviour {
    public GameObject secrettext;
    public GameObject secbut;
	public GameObject bufnamekeeper;
	public string cont;
    public bool reveal;

    public float rt;
    public float revealtime = 60f;

	// Use this for initialization
	void Start () {
		bufnamekeeper.GetComponent<bfferdatamanger>().buftext = "none";
	}
	
	// Update is called once per frame
	void Update () {
	    if(reveal){
			secbut.SetActive(true);
            // The countdown runs while reveal is set. At zero it clears reveal and resets the
            // timer to 60, so this same Update then hides secbut.
            revealtime -= Time.deltaTime;

            if(revealtime <= 0f){
            reveal = false;
            revealtime = 60f;
            }
		}
		if(!reveal){
			secbut.SetActive(false);
		}
	}

    public void EndEdit(string con){
		// Typing "exit" hides the button early.
		if(con == "reveal11112222code33334444") {
			reveal = true;
		}
		else if(con == "exit"){
			reveal = false;
		}else{
			bufnamekeeper.GetComponent<bfferdatamanger>().buftext = con;
		}

    }
   public void OnValueChange(string content) {
		cont = content;
        print(cont);
    }
}
