// Plays the engine's part for the clip studio: builds the scene in code out of the real scripts, calls
// Awake and Start, runs frames, and clicks the panel's buttons and the recorder's OnGUI "Stop".
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using ZALVITIA;

var cam = new GameObject("Main Camera");
cam.tag = "MainCamera";
cam.AddComponent<Camera>();
// Three slots so that alpha[n] is the player named "Alpha@Alpha_n"; slot 0 stays null and nothing
// below reads it.
Animator[] alpha = new Animator[3];
for (int n = 1; n <= 2; n++)
{
    var player = new GameObject("Alpha@Alpha_" + n);
    alpha[n] = player.AddComponent<Animator>();
    // The stub Animator takes these clip names as its only states, and a Play of any other name
    // leaves the current state as it was.
    alpha[n].runtimeAnimatorController = new RuntimeAnimatorController
    {
        animationClips = new[] { "117_walk", "117_run" }.Select(s => new AnimationClip { name = s }).ToArray()
    };
    var clip = player.AddComponent<playcurrentclip>();
    clip.cam = Camera.main;
    clip.zoomsl = new GameObject("zoom").AddComponent<Slider>();
    clip.rotsl = new GameObject("rotation").AddComponent<Slider>();
}
new GameObject("Everyplay");

var panel = new GameObject("panel").AddComponent<backupscript>();
panel.player = alpha[1].gameObject;
panel.aud = panel.gameObject.AddComponent<AudioSource>();
var speed = new GameObject("speed").AddComponent<Slider>();
speed.onValueChanged.AddListener(panel.OnValueChanged);
panel.slider = speed.gameObject;
panel.sllabel = new GameObject("speed label");
var speedLabel = panel.sllabel.AddComponent<Text>();
panel.butnimg = new Sprite();
// A stored clip shows by renaming this slot and relabelling its child Text; both start as
// "buffer", which Show prints while the slot is empty.
var slot = new GameObject("buffer");
slot.tag = "buffer";
slot.AddComponent<Image>();
var slotLabel = new GameObject("slot label").AddComponent<Text>();
slotLabel.text = "buffer";
slotLabel.transform.parent = slot.transform;

var rec = new GameObject("recorder").AddComponent<recorder>();
rec.animator = alpha[1];
rec.aud = panel.aud;
rec.reccam = new GameObject("record camera");
rec.cam = new GameObject("playback camera");
rec.canvas = new GameObject("playback canvas");
rec.todisable = new[] { panel.gameObject };

void Frame(float seconds)
{
    Time.deltaTime = seconds;
    Time.time += seconds;
    // The scene is copied first because an Update that instantiates or destroys objects changes
    // GameObject.scene; only objects whose own flag is off are skipped.
    foreach (var go in GameObject.scene.ToList().Where(g => g.activeSelf)) go.SendMessage("Update");
}

void Click(string button)
{
    EventSystem.current.SetSelectedGameObject(new GameObject(button));
    panel.clicked(button);
}

void PressSlot()
{
    EventSystem.current.SetSelectedGameObject(slot);
    panel.buffer();
}

// Before any Play the stub's current state is null, IsName matches no clip, and this gives
// "nothing".
string Playing(Animator animator) =>
    animator.runtimeAnimatorController.animationClips.Select(c => c.name).FirstOrDefault(animator.GetCurrentAnimatorStateInfo(0).IsName) ?? "nothing";

void Show(string step) => Console.WriteLine($"== {step}: Alpha_1 plays {Playing(alpha[1])}, Alpha_2 plays {Playing(alpha[2])}; " +
    $"rcnt {panel.rcnt}; slot \"{slotLabel.text}\"; speed {alpha[1].speed}; playback time {alpha[1].playbackTime:0.0}");

foreach (var go in GameObject.scene.ToList()) go.SendMessage("Start");
Frame(0.1f);
Show("started");
Click("117_");
Click("walk");
Show("category 117_ and clip walk");
PressSlot();
Show("buffer slot stores the clip");
Click("run");
Show("clip run");
PressSlot();
Show("buffer slot replays its clip");
speed.value = 0.5f;
// The tests expect the label to change at once but the Animator's speed only on the next Update,
// hence this frame before Show.
Frame(0.1f);
Show(speedLabel.text);
rec.startrec();
for (int i = 0; i < 10; i++) Frame(0.1f);
rec.stoprec();
// Time.time went from 0.2 to 1.2 over the ten frames, so about 1.0 s is printed.
Show($"recorded {alpha[1].recorderStopTime:0.0} s");
rec.startplay();
// Playback time grows by each frame's step and, in the tests, drops to 0 past the recorded length;
// four steps of 0.1 stay inside this take.
for (int i = 0; i < 4; i++) Frame(0.1f);
Show("playing the take back");
// GUI.Button returns true for the label held here, and nothing clears it, so any later OnGUI pass
// would see Stop too.
GUI.clicked = "Stop";
foreach (var go in GameObject.scene.ToList().Where(g => g.activeSelf)) go.SendMessage("OnGUI");
Show($"OnGUI Stop, panel shown again {panel.gameObject.activeSelf}");
