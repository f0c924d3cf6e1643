// Stands in for the Unity engine, which is not on these machines: the UI widgets, the event system that
// holds the clicked button (set by the host), and the scene-management namespace the scripts import.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite;
    }

    public class Button : MonoBehaviour { }

    public class Slider : MonoBehaviour
    {
        float current;
        public SliderEvent onValueChanged = new SliderEvent();

        // A change calls the listeners with the new value.
        public float value
        {
            get => current;
            set
            {
                if (value == current) return;
                current = value;
                onValueChanged.Invoke(value);
            }
        }

        public class SliderEvent
        {
            readonly List<Action<float>> listeners = new List<Action<float>>();
            public void AddListener(Action<float> call) => listeners.Add(call);
            public void Invoke(float arg) => listeners.ForEach(l => l(arg));
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour
    {
        public static EventSystem current = new EventSystem();
        public GameObject currentSelectedGameObject { get; private set; }
        public void SetSelectedGameObject(GameObject selected) => currentSelectedGameObject = selected;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager { } // the scripts import only the namespace
}
