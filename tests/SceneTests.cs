/*
 * Covers scripts that clone objects, read animation clips, hold transforms in place, dress the
 * scene and print timings. Each test builds objects through Host, steps Frame with chosen deltas
 * and asserts on clone counts, positions, colours, textures, audio clips and console lines. Count
 * matches whole names, which is how clones with the "(Clone)" suffix are counted.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SceneTests : Host
{
    static int Count(string name) => GameObject.scene.Count(g => g.name == name);

    [Fact]
    public void SpawnersCloneOncePerRequest()
    {
        var spawner = Add<charcontroll>("spawner", c => c.chr1 = new GameObject("chr1"));
        spawner.transform.position = new Vector3(1, 0, 0);
        // The first spawnchr makes one clone at the spawner's position (1, 0, 0); once saved is
        // set, the two further calls add none.
        spawner.spawnchr();
        spawner.saved = true;
        spawner.spawnchr();
        spawner.spawnchr();
        Assert.Equal(1, Count("chr1(Clone)"));
        AssertAt(GameObject.Find("chr1(Clone)"), 1, 0, 0);

        var value = Add<testval>("value");
        Add<cloner>("cloner", c => c.c = value.gameObject);
        var keys = Add<test>("keys", t => t.spdy = new GameObject("spdy"));
        Frame(0);
        Frame();
        Assert.Equal(0, Count("value(Clone)"));
        // Two frames with test at zero gave no clone; after it is set to 1, two more frames are
        // expected to give exactly one, not one per frame.
        value.test = 1;
        Frame();
        Frame();
        Assert.Equal(1, Count("value(Clone)"));

        // A is pressed for one frame only; together with the testt call, two spdy clones are
        // expected, and sp is expected at the origin.
        Input.pressed.Add(KeyCode.A);
        Frame();
        Frame();
        keys.testt();
        Assert.Equal(2, Count("spdy(Clone)"));
        AssertAt(keys.sp, 0, 0, 0);
    }

    [Fact]
    public void ClipListsAreReadAndTypedClipsCrossfade()
    {
        var anim = Animated(new GameObject("robot"), "walk", "jump");
        var capture = Add<EventCapture>("capture", e =>
        {
            e.anim = anim;
            e.animcon = anim.runtimeAnimatorController;
        });
        var count = Add<getclipcount>("count", g => g.anim = anim.runtimeAnimatorController);
        var typed = Add<tstanimtn>("typed", t =>
        {
            // Added inside the callback, so the legacy Animation with its wave and jump clips
            // exists before the component wakes.
            var legacy = t.gameObject.AddComponent<Animation>();
            legacy.AddClip(new AnimationClip(), "wave");
            legacy.AddClip(new AnimationClip(), "jump");
        });
        Frame(0);
        Assert.Equal(anim.runtimeAnimatorController.animationClips, capture.allclips);
        Assert.Equal(anim.runtimeAnimatorController.animationClips, count.allclips);
        // fly has no clip, so entering it plays nothing; wave has one and starts playing. Holding
        // R for a frame then switches to jump.
        typed.OnValueChange("fly");
        typed.EndEdit("fly");
        Assert.False(typed.anim.IsPlaying("fly"));
        typed.OnValueChange("wave");
        typed.EndEdit("wave");
        Assert.True(typed.anim.IsPlaying("wave"));
        Input.held.Add(KeyCode.R);
        Frame();
        Assert.True(typed.anim.IsPlaying("jump"));
    }

    [Fact]
    public void KeepersHoldTheirObjectsInPlace()
    {
        // Starts at y -2 and is expected at y 0 after the first frame, with x 1 and z 3 kept.
        var low = Add<keepY>("low", k => k.transform.position = new Vector3(1, -2, 3));
        var pos = Add<keeppos>("pos");
        var prev = Add<keepo_prev>("prev");
        var under = Add<keepunderleg>("under", k => k.legpos = At("leg", 0, 1, 0));
        var focus = Add<keepcamFocus>("focus", k =>
        {
            k.f = At("f", 0, 0, 12);
            k.m = At("m", 0, 0, 2);
            k.m_val = 5;
        });
        var cam = Add<Camera>("camera");
        // The MainCamera tag is what Camera.main looks for.
        cam.gameObject.tag = "MainCamera";
        Add<protectfromtilt>("tilt");
        Frame(0);
        AssertAt(low.gameObject, 1, 0, 3);
        AssertAt(under.gameObject, 0, 1, 0);
        AssertAt(focus.gameObject, 0, 0, 2);
        Assert.DoesNotContain("camera moving", Printed);
        // At (1, 0, -2) pos is left alone, but at (0, 0, 2) it is expected back at the origin.
        pos.transform.position = new Vector3(1, 0, -2);
        Frame();
        AssertAt(pos.gameObject, 1, 0, -2);
        pos.transform.position = new Vector3(0, 0, 2);
        prev.transform.position = new Vector3(0, 0.1f, 0);
        // The "camera moving" line was absent after the first frame and is expected only once the
        // camera has moved to y 1.
        cam.transform.position = new Vector3(0, 1, 0);
        Frame();
        AssertAt(pos.gameObject, 0, 0, 0);
        AssertAt(prev.gameObject, 0, 0, 0);
        Assert.Contains("camera moving", Printed);
    }

    [Fact]
    public void SceneDressingLaysTilesRecoloursShowsFramesAndPlaysSongs()
    {
        var holder = new GameObject("floor holder");
        Add<floor>("floor", f =>
        {
            f.greytile = new GameObject("grey");
            f.blacktile = new GameObject("black");
            f.floorholder = holder.transform;
            // One column and two rows: the holder's first tile is expected at the origin and every
            // black clone at z 1.
            f.colunms = 1;
            f.rows = 2;
        });
        var cam = Add<Camera>("camera");
        cam.gameObject.tag = "MainCamera";
        var shade = new Color(0.25f, 0.5f, 0.75f, 1);
        Add<camclreffect>("colours", c =>
        {
            c.c1 = c.c2 = shade;
            c.a1 = c.a2 = 1;
        });
        var frames = new Texture[] { new Texture(), new Texture() };
        var video = Add<playvid>("video", v => v.frames = frames);
        video.gameObject.AddComponent<Renderer>();
        var songs = Add<songshuffle>("songs", s =>
        {
            s.aud = new[] { new AudioClip(), new AudioClip() };
            s.aus = Add<AudioSource>("speaker");
        });
        Frame(0);
        AssertAt(holder.transform.GetChild(0).gameObject, 0, 0, 0);
        Assert.All(GameObject.scene.Where(g => g.name == "black(Clone)"), g => AssertAt(g, 0, 0, 1));
        // With both colours set to shade, the background is expected to differ from it after 2
        // seconds and to match it again after 3, by which time the video shows the second frame.
        Frame(2);
        Assert.NotEqual(shade, cam.backgroundColor);
        Frame(1);
        Assert.Equal(shade, cam.backgroundColor);
        Assert.Same(frames[1], video.GetComponent<Renderer>().material.mainTexture);
        // Each call moves to the next clip and wraps from the last back to the first.
        songs.changeaudio();
        Assert.Same(songs.aud[1], songs.aus.clip);
        Assert.True(songs.aus.isPlaying);
        songs.changeaudio();
        Assert.Same(songs.aud[0], songs.aus.clip);
    }

    [Fact]
    public void TextreLoadsTheShippedTexture()
    {
        Add<textre>("texture");
        Frame(0);
        // The console must show "tex", and the Texture resource must decode as an image 4 pixels
        // wide.
        Assert.Contains("tex", Printed);
        var texture = new Texture2D(1, 1);
        Assert.True(texture.LoadImage(((TextAsset)Resources.Load("Texture")).bytes));
        Assert.Equal(4, texture.width);
    }

    [Fact]
    public void WaitlogicPrintsTheTimeAgainFiveSecondsLater()
    {
        Add<waitlogic>("wait");
        // With deltas 0, 4 and 1, time reaches 5: "waiting" is printed twice over the first two
        // frames, and by the third the line "5" appears three times.
        Frame(0);
        Frame(4);
        Assert.Equal(2, Printed.Count(line => line == "waiting"));
        Frame(1);
        Assert.Equal(3, Printed.Count(line => line == "5"));
    }
}
