/*
 * Button handlers for a menu. One swaps the intro for the first character panel. The others hide
 * pnl, show loading and start an async load of build-index scene 3 or 4.
 */
using UnityEngine;
using UnityEngine.UI;

public class globalval : MonoBehaviour
{
    public static int CurrentChar;
    public GameObject ev;
    public GameObject loading;
    public GameObject pnl;
    public GameObject ch1, ch2,Intro;

    void Start()
    {
        ev = GameObject.Find("Everyplay");
    }

    void Update()
    {

    }
    public void chr1anim()
    {
        ch1.gameObject.SetActive(true);
        Intro.gameObject.SetActive(false);
    }
    public void chr2anim()
    {
        // Static, so the choice outlives the scene load that follows.
        CurrentChar = 2;
        pnl.gameObject.SetActive(false);
        loading.gameObject.SetActive(true);
        Application.LoadLevelAsync(3);
    }
    public void storyline()
    {
        print("in load storyline");
        backkey.ev.SetActive(true);
        pnl.gameObject.SetActive(false);
        loading.gameObject.SetActive(true);
        Application.LoadLevelAsync(4);
    }
}
