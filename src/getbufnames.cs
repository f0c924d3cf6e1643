/*
 * On wake, renames movesPanel "test". On start, records each buf child's name in bfnames and gives
 * that name to the movesPanel child at the same index.
 */
using UnityEngine;
using UnityEngine.UI;


public class getbufnames: MonoBehaviour {

    public Transform buf;
    public Transform movesPanel;
    public Text t;
    public Button b;
    public bool tchsw;
    public GameObject bufmngr;
    public GameObject ch1panel, ch2panel, gmcontrl;
    public string[] bfnames;
    public string[] bftext;

	
	void Awake () {
        movesPanel.name = "test";
	}
    void Start()
    {
        for (int i = 0; i <= buf.childCount - 1; i++)
        {
            if (buf.GetChild(i) != null)
            {
                // bfnames must already hold at least buf.childCount entries.
                bfnames[i] = buf.GetChild(i).name;
              movesPanel.GetChild(i).name=bfnames[i];
            }
        }
    }
	
	// Update is called once per frame
	void Update () {
	}
	

}
