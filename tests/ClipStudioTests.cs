/*
 * Checks the clip studio scripts backupscript, button_P, playcurrentclip and recorder against the
 * engine stubs. Each test instance builds four players, Alpha_1, _2, _3 and _10, with walk and run
 * states and their own zoom and rotation sliders, plus a shared camera, speed slider and label. A
 * button press is simulated by selecting an object named after the button and calling the panel's
 * clicked method; PlaysClips runs one scenario on both panel types. Assertions read the stub
 * Animator's state, speed, playbackTime and recorder mode, and the active flags of what the
 * scripts show and hide.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using ZALVITIA;

public class ClipStudioTests : Host
{
    /// <summary>
    /// Keyed by player number, so Alpha_10 fits without a sparse array.
    /// </summary>
    readonly Dictionary<int, Animator> alpha = new Dictionary<int, Animator>();
    /// <summary>
    /// Field initializers run before the constructor body, so the slider, label and camera exist
    /// before any player is built.
    /// </summary>
    readonly Slider speed = Add<Slider>("speed");
    readonly Text speedLabel = Add<Text>("speed label");
    readonly Sprite stored = new Sprite(), empty = new Sprite();
    readonly Camera cam = Add<Camera>("Main Camera");

    // The players the panel's clicks reach by name, each with its own zoom and rotation sliders.
    public ClipStudioTests()
    {
        foreach (var n in new[] { 1, 2, 3, 10 })
        {
            var player = new GameObject("Alpha@Alpha_" + n);
            alpha[n] = Animated(player, "117_walk", "117_run");
            var clip = player.AddComponent<playcurrentclip>();
            clip.cam = cam;
            clip.zoomsl = Add<Slider>("zoom");
            clip.rotsl = Add<Slider>("rotation");
        }
    }

    /// <summary>
    /// dynamic sets the same field names on either panel type, backupscript or button_P.
    /// </summary>
    T Panel<T>() where T : Component, new() => Add<T>("panel", p =>
    {
        dynamic panel = p;
        panel.player = alpha[1].gameObject;
        panel.anim = alpha[1];
        panel.aud = Add<AudioSource>("click sound");
        panel.slider = speed.gameObject;
        panel.sllabel = speedLabel.gameObject;
        panel.butnimg = stored;
        panel.emspr = empty;
        panel.spdy = new GameObject("spdy");
    });

    /// <summary>
    /// Each simulated press leaves one more object, named after the button, in the scene.
    /// </summary>
    static void Click(dynamic panel, string button)
    {
        Select(new GameObject(button));
        panel.clicked(button);
    }

    [Fact]
    public void BackupscriptPlaysCategoryAndClipOnItsPlayerAndTheCountedAlpha() => PlaysClips(Panel<backupscript>());

    [Fact]
    public void Button_PPlaysCategoryAndClipOnItsPlayerAndTheCountedAlpha() => PlaysClips(Panel<button_P>());

    /// <summary>
    /// Expected pairs: with rcnt 2 a run click plays on Alpha_3, and with rcnt 9 a walk click plays
    /// on Alpha_10 and leaves rcnt at 1; fly is no state of any player.
    /// </summary>
    void PlaysClips(dynamic panel)
    {
        Frame(0);
        Click(panel, "117_");
        Click(panel, "walk");
        Assert.True(Playing(alpha[1], "117_walk"));
        Assert.True(Playing(alpha[2], "117_walk"));
        panel.togleplaymix();
        Click(panel, "fly");
        Assert.Equal(2, panel.rcnt);
        Click(panel, "run");
        Assert.True(Playing(alpha[3], "117_run"));
        panel.rcnt = 9;
        Click(panel, "walk");
        Assert.True(Playing(alpha[10], "117_walk"));
        Assert.Equal(1, panel.rcnt);
    }

    [Fact]
    public void SpeedSliderAndPauseReachTheAnimatorOnTheNextFrame()
    {
        var panel = Panel<backupscript>();
        Frame(0);
        speed.onValueChanged.AddListener(panel.OnValueChanged);
        // The label changes at once but the Animator's speed only on the next frame; pause gives
        // 0.001, not 0.
        speed.value = 0.5f;
        Assert.Equal("Speed : 0.5", speedLabel.text);
        Assert.Equal(1, alpha[1].speed);
        Frame();
        Assert.Equal(0.5f, alpha[1].speed);
        Assert.Equal("0.5", panel.data);
        Click(panel, "pause");
        Frame();
        Assert.Equal(0.001f, alpha[1].speed);
    }

    [Fact]
    public void BufferSlotStoresReplaysAndIsClearedOnceArmed()
    {
        var panel = Panel<backupscript>();
        var slot = Labelled("buffer", "buffer");
        slot.tag = "buffer";
        Frame(0);
        Click(panel, "117_");
        Click(panel, "walk");
        // Pressing the slot with a clip chosen stores it: renamed to the clip, labelled with an
        // "Id#" prefix and given the stored sprite; a later press replays it even after run.
        Select(slot);
        panel.buffer();
        Assert.Equal("117_walk", slot.name);
        Assert.Equal("Id#117_walk", Label(slot));
        Assert.Same(stored, slot.GetComponent<Image>().sprite);
        Click(panel, "run");
        Select(slot);
        panel.buffer();
        Assert.True(Playing(alpha[1], "117_walk"));

        // After two emptybuffer clicks, the next press is expected to reset name, label and sprite
        // and leave emptybuffer false.
        Click(panel, "emptybuffer");
        Click(panel, "emptybuffer");
        Select(slot);
        panel.buffer();
        Assert.Equal("buffer", slot.name);
        Assert.Equal("buffer", Label(slot));
        Assert.Same(empty, slot.GetComponent<Image>().sprite);
        Assert.False(panel.emptybuffer);

        // Going through clicked("buffer") on an empty slot is expected to leave the slot as it is
        // and emptybuffer false.
        panel.buffer();
        Click(panel, "emptybuffer");
        Select(slot);
        panel.clicked("buffer");
        Assert.Equal("buffer", slot.name);
        Assert.False(panel.emptybuffer);

        Click(panel, "exit");
        Assert.False(Application.isPlaying);
        alpha[2].transform.position = new Vector3(1, 0, 0);
        panel.switchplyr();
        AssertAt(GameObject.Find("spdy(Clone)"), 1, 0, 0);
        Assert.False(alpha[2].gameObject.activeSelf);
    }

    [Fact]
    public void PlaycurrentclipPlaysZoomsTurnsTheCameraAndSnapsThePlayerBack()
    {
        Frame(0);
        var clip = alpha[2].GetComponent<playcurrentclip>();
        clip.playall("117_run", 2);
        Assert.True(Playing(alpha[2], "117_run"));
        Assert.Equal(2, alpha[2].speed);
        // From fieldOfView 60, a zoom of 50 gives 50; after fieldOfView is set to 20 by hand, 70
        // gives 41, so the result is not the slider value alone.
        clip.zoomsl.value = 50;
        Assert.Equal(50, cam.fieldOfView);
        cam.fieldOfView = 20;
        clip.zoomsl.value = 70;
        Assert.Equal(41, cam.fieldOfView);
        clip.rotsl.value = 30;
        Assert.Equal(new Vector3(30, 180, 0), cam.transform.eulerAngles);
        alpha[2].transform.position = new Vector3(0, 0, -3);
        Frame();
        AssertAt(alpha[2].gameObject, 0, 0, 0);
    }

    [Fact]
    public void RecorderRecordsPlaysTheTakeInALoopAndStops()
    {
        var everyplay = new GameObject("Everyplay");
        var hidden = new GameObject("panel");
        var animator = Animated(new GameObject("player"));
        var rec = Add<recorder>("recorder", r =>
        {
            r.animator = animator;
            r.aud = Add<AudioSource>("click sound");
            r.reccam = new GameObject("record camera");
            r.cam = Hidden("playback camera");
            r.canvas = Hidden("canvas");
            r.todisable = new[] { hidden };
        });
        Frame(0);
        // Stop before any take leaves Everyplay shown; only the Stop during playback hides it, and
        // a Stop after that leaves Everyplay as it was set.
        Gui("Stop");
        Assert.True(everyplay.activeSelf);
        Assert.False(rec.reccam.activeSelf);
        rec.startrec();
        Assert.True(rec.reccam.activeSelf);
        Assert.Equal(AnimatorRecorderMode.Record, animator.recorderMode);
        Frame(1);
        Frame(1);
        rec.stoprec();
        Assert.Equal(2, animator.recorderStopTime);

        rec.startplay();
        Assert.False(hidden.activeSelf);
        Assert.True(rec.cam.activeSelf);
        Frame(1.5f);
        Assert.Equal(1.5f, animator.playbackTime);
        // 1.5 plus 1 passes the 2 s end, so playbackTime is back at 0; a frame after pause is
        // expected to leave it at 1.
        Frame(1);
        Assert.Equal(0, animator.playbackTime);
        Frame(1);
        Gui("pause");
        Frame(1);
        Assert.Equal(1, animator.playbackTime);
        Gui("Stop");
        Assert.False(rec.canvas.activeSelf);
        Assert.False(everyplay.activeSelf);
        Assert.False(rec.cam.activeSelf);
        Assert.True(hidden.activeSelf);
        Assert.Equal(AnimatorRecorderMode.Offline, animator.recorderMode);

        // rec, stpr and ply are expected to switch the recorder mode as startrec, stoprec and
        // startplay do, and ply shows the canvas.
        rec.rec();
        Assert.Equal(AnimatorRecorderMode.Record, animator.recorderMode);
        rec.stpr();
        rec.ply();
        Assert.Equal(AnimatorRecorderMode.Playback, animator.recorderMode);
        Assert.True(rec.canvas.activeSelf);
        Gui("Stop");
        everyplay.SetActive(true);
        Gui("Stop");
        Assert.True(everyplay.activeSelf);
        rec.exit();
        Assert.False(Application.isPlaying);
    }
}
