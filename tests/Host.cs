using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the engine's part for the scripts: a fresh scene for each test, objects loaded as a scene loads
// them, frames, keys, clicks on UI and OnGUI buttons, and the console the scripts print to.
public abstract class Host
{
    readonly StringWriter console = new StringWriter();
    readonly HashSet<GameObject> started = new HashSet<GameObject>();

    protected Host()
    {
        GameObject.scene.Clear();
        Time.time = 0;
        Input.held.Clear();
        Application.isPlaying = true;
        Application.loadedLevel = -1;
        EventSystem.current.SetSelectedGameObject(null);
        Console.SetOut(console);
    }

    protected string[] Printed => console.ToString().Split(Environment.NewLine);

    // The scene's fields are set before Awake and OnEnable run.
    protected static T Add<T>(string name, Action<T> set = null) where T : Component, new()
    {
        var go = new GameObject(name);
        go.SetActive(false);
        var component = go.AddComponent<T>();
        set?.Invoke(component);
        go.SetActive(true);
        return component;
    }

    protected static GameObject Hidden(string name)
    {
        var go = new GameObject(name);
        go.SetActive(false);
        return go;
    }

    protected static GameObject At(string name, float x, float y, float z)
    {
        var go = new GameObject(name);
        go.transform.position = new Vector3(x, y, z);
        return go;
    }

    // A button: an Image, and a child holding its Text.
    protected static GameObject Labelled(string name, string label, Transform parent = null)
    {
        var button = new GameObject(name);
        button.AddComponent<Image>();
        button.transform.parent = parent;
        var text = new GameObject(name + " label");
        text.AddComponent<Text>().text = label;
        text.transform.parent = button.transform;
        return button;
    }

    protected static string Label(GameObject button) => button.GetComponentInChildren<Text>().text;

    protected static Animator Animated(GameObject go, params string[] states)
    {
        var animator = go.AddComponent<Animator>();
        animator.runtimeAnimatorController = new RuntimeAnimatorController
        {
            animationClips = states.Select(s => new AnimationClip { name = s }).ToArray()
        };
        return animator;
    }

    protected static bool Playing(Animator animator, string state) => animator.GetCurrentAnimatorStateInfo(0).IsName(state);

    protected static void Select(GameObject button) => EventSystem.current.SetSelectedGameObject(button);

    // One frame: time moves on, Start runs on objects new to the frames, then Update on every active object.
    protected void Frame(float seconds = 0.5f)
    {
        Time.deltaTime = seconds;
        Time.time += seconds;
        foreach (var go in GameObject.scene.ToList().Where(g => g.activeSelf && started.Add(g))) go.SendMessage("Start");
        foreach (var go in GameObject.scene.ToList().Where(g => g.activeSelf)) go.SendMessage("Update");
        Input.pressed.Clear();
    }

    // One OnGUI pass in which the label's button is clicked.
    protected static void Gui(string clicked)
    {
        GUI.clicked = clicked;
        foreach (var go in GameObject.scene.ToList().Where(g => g.activeSelf)) go.SendMessage("OnGUI");
        GUI.clicked = null;
    }

    protected static void AssertAt(GameObject go, float x, float y, float z) => Assert.Equal(new Vector3(x, y, z), go.transform.position);
}
