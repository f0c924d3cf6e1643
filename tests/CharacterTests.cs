/*
 * Checks the character scripts F_Motion, M_Motion, changechar, Move_X and Rotate_F against the
 * engine stubs. Each test builds its objects through Host's helpers, runs a first frame, then
 * calls the scripts' methods directly, as the UI's buttons and sliders would, and asserts on
 * positions, parents, active flags, avatars and the Animator's recorder state. Effects are found
 * afterwards by the "(Clone)" name the stub Instantiate gives them, so an effect counts as gone
 * once Find no longer sees it.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CharacterTests : Host
{
    /// <summary>
    /// Each listed effect field is set by reflection; a name missing from F_Motion makes GetField
    /// return null and SetValue throw. The prefabs stay in the scene under their plain names, so
    /// only clones carry "(Clone)".
    /// </summary>
    static F_Motion Female(GameObject male = null) => Add<F_Motion>("female", f =>
    {
        f.male = male;
        f.pang = new GameObject("options panel");
        f.CamRot = new GameObject("camera rotation");
        f.nav = new GameObject("nav");
        Animated(f.gameObject);
        foreach (var name in new[] { "magic", "mystical", "mystical2", "mystical3", "blast", "thunder", "explode" })
            typeof(F_Motion).GetField(name).SetValue(f, new GameObject(name));
    });

    static void AssertEffect(string name, float x, float y, float z, GameObject parent)
    {
        // Find returns the first active object of that name; a null parent argument demands an
        // effect with no parent.
        var effect = GameObject.Find(name);
        AssertAt(effect, x, y, z);
        Assert.Same(parent?.transform, effect.transform.parent);
    }

    [Fact]
    public void F_MotionEffectsStandAtTheirOffsetsAndParents()
    {
        // The male stands at x 5 and the hand at (1, 1, 0); mystical2 is expected at the hand's x
        // with its own height of 0.5, and mystical3 beside the male, parented to him.
        var male = At("male", 5, 0, 0);
        var f = Female(male);
        f.F_Hand = At("hand", 1, 1, 0);
        Frame(0);
        f.mysef();
        f.magef();
        f.mysef2();
        f.mysef3();
        f.blastef();
        f.thunef();
        f.explef();
        AssertEffect("magic(Clone)", 0, 3, 3, f.gameObject);
        AssertEffect("mystical(Clone)", 0, 0.3f, 0, f.gameObject);
        AssertEffect("mystical2(Clone)", 1, 0.5f, 0, f.gameObject);
        AssertEffect("mystical3(Clone)", 5, 0.5f, 0, male);
        AssertEffect("blast(Clone)", 0, 2, 1, f.gameObject);
        AssertEffect("thunder(Clone)", 0, 3, 5, f.gameObject);
        // explode(Clone) is absent after the first one-second frame but present after the second,
        // so the explosion comes after a delay and stands free of any parent.
        Frame(1);
        Assert.Null(GameObject.Find("explode(Clone)"));
        Frame(1);
        AssertEffect("explode(Clone)", 0, 0.5f, 5, null);

        // A second call of mysef or mysef3 removes its effect, while the magic effect from magef
        // stays.
        f.mysef();
        f.mysef3();
        Assert.Null(GameObject.Find("mystical(Clone)"));
        Assert.Null(GameObject.Find("mystical3(Clone)"));
        Assert.NotNull(GameObject.Find("magic(Clone)"));
    }

    [Fact]
    public void NextModelIsShownWithItsAvatar()
    {
        var f = Female();
        var m = Add<M_Motion>("male");
        var c = Add<changechar>("changer");
        foreach (dynamic switcher in new object[] { f, m })
        {
            // Only the first model starts shown; each next call is expected to show the following
            // one, hide the current one and set the matching avatar, wrapping from the last back
            // to the first.
            switcher.ch = new[] { new GameObject("a"), Hidden("b"), Hidden("c") };
            switcher.av = new[] { new Avatar(), new Avatar(), new Avatar() };
        }
        c.objcts = new[] { new GameObject("a"), Hidden("b") };
        c.avtrs = new[] { new Avatar(), new Avatar() };
        Animated(m.gameObject);
        Animated(c.gameObject);
        Frame(0);
        f.nextch_f();
        m.nextch_m();
        c.changechr();
        Assert.True(f.ch[1].activeSelf && !f.ch[0].activeSelf);
        Assert.Same(f.av[1], f.F_Anim.avatar);
        Assert.True(m.ch[1].activeSelf && !m.ch[0].activeSelf);
        Assert.Same(m.av[1], m.M_Anim.avatar);
        Assert.True(c.objcts[1].activeSelf && !c.objcts[0].activeSelf);
        Assert.Same(c.avtrs[1], c.anim.avatar);
        c.changechr();
        Assert.True(c.objcts[0].activeSelf);
        Assert.Same(c.avtrs[0], c.anim.avatar);
        f.nextch_f();
        m.nextch_m();
        Assert.True(f.ch[2].activeSelf && m.ch[2].activeSelf);
        Assert.Same(m.av[2], m.M_Anim.avatar);
        f.nextch_f();
        Assert.True(f.ch[0].activeSelf && !f.ch[2].activeSelf);
    }

    [Fact]
    public void F_MotionPanelHidesShowsResetsAndCloses()
    {
        var f = Female();
        Frame(0);
        // The panel was created active, so it must have been hidden by the scripts during the
        // first frame.
        Assert.False(f.pang.activeSelf);
        // hideop flips the panel and the camera-rotation object opposite ways; shownav flips nav,
        // which starts shown.
        f.hideop();
        Assert.True(f.pang.activeSelf);
        Assert.False(f.CamRot.activeSelf);
        f.hideop();
        Assert.False(f.pang.activeSelf);
        Assert.True(f.CamRot.activeSelf);
        f.shownav();
        Assert.False(f.nav.activeSelf);
        f.shownav();
        Assert.True(f.nav.activeSelf);
        f.resetG();
        Assert.Equal(0, Application.loadedLevel);
        f.close();
        Assert.False(Application.isPlaying);
    }

    [Fact]
    public void F_MotionAndM_MotionRecordATakeAndReplayItInALoop()
    {
        var f = Female();
        var m = Add<M_Motion>("male");
        Animated(m.gameObject);
        Frame(0);
        f.frec();
        m.mrec();
        Frame(1);
        f.fstoprec();
        m.mstoprec();
        f.fplay();
        m.mplay();
        // The take is 1 s long: 0.75 s in, playbackTime is 0.75, and 0.5 s later it would be 1.25,
        // past the end, so it is expected back at 0.
        Frame(0.75f);
        Assert.Equal(0.75f, f.F_Anim.playbackTime);
        Assert.Equal(0.75f, m.M_Anim.playbackTime);
        Frame(0.5f);
        Assert.Equal(0, f.F_Anim.playbackTime);
        Assert.Equal(0, m.M_Anim.playbackTime);
        // After Splay the female's playbackTime stays 0 through a frame and the male's recorder is
        // off.
        f.Splay();
        m.Splay();
        Frame(0.5f);
        Assert.Equal(0, f.F_Anim.playbackTime);
        Assert.Equal(AnimatorRecorderMode.Offline, m.M_Anim.recorderMode);
    }

    [Fact]
    public void M_MotionMovesEffectsAndReset()
    {
        var m = Add<M_Motion>("male", c =>
        {
            c.transform.position = new Vector3(0, 2, 0);
            c.effect = new GameObject("effect");
            c.Cycloneef = new GameObject("cyclone");
            c.Spurtef = new GameObject("spurt");
            c.SmokEf = new GameObject("smoke");
            c.Mudef = new GameObject("mud");
        });
        var anim = Animated(m.gameObject, "m1", "m2", "m3", "m4", "m5", "m6", "m7", "m8", "m9", "m10");
        Frame(0);
        for (int i = 1; i <= 10; i++)
        {
            m.gameObject.SendMessage("m" + i);
            Assert.True(Playing(anim, "m" + i));
        }
        // The effect left by the m calls is expected at (0, 0, -1) though the male stands at
        // height 2; Mud's effect is the only one not parented to him.
        AssertAt(GameObject.Find("effect(Clone)"), 0, 0, -1);
        m.Cyclone();
        m.Spurt();
        m.smoke();
        m.Mud();
        AssertEffect("cyclone(Clone)", 0, 1, 0, m.gameObject);
        AssertEffect("spurt(Clone)", 0, 2, 0, m.gameObject);
        AssertEffect("smoke(Clone)", 0, 2, 0, m.gameObject);
        AssertEffect("mud(Clone)", 0, 2, 0, null);
        // Mud toggles, so a second call removes its effect; reset is expected to bring the male
        // back to (0, 2, 0) from wherever he was moved.
        m.Mud();
        Assert.Null(GameObject.Find("mud(Clone)"));
        m.transform.position = new Vector3(4, 2, 4);
        m.reset();
        AssertAt(m.gameObject, 0, 2, 0);
    }

    [Fact]
    public void SlidersMoveAndTurnTheCharacter()
    {
        var fchar = new GameObject("female");
        // Both objects carry the same Move_X script; only the names "Y_F 1" and "X_F 1" differ,
        // and the expected result moves z by the first slider and x by the second.
        var forward = Add<Move_X>("Y_F 1", s => s.fchar = fchar);
        var right = Add<Move_X>("X_F 1", s => s.fchar = fchar);
        var turn = Add<Rotate_F>("rotation", s => s.fchar = fchar);
        Labelled("label", "", turn.transform);
        forward.gameObject.AddComponent<Slider>().onValueChanged.AddListener(forward.OnValueChanged);
        right.gameObject.AddComponent<Slider>().onValueChanged.AddListener(right.OnValueChanged);
        turn.gameObject.AddComponent<Slider>().onValueChanged.AddListener(turn.OnValueChanged);
        Frame(0);
        forward.GetComponent<Slider>().value = 2;
        right.GetComponent<Slider>().value = 3;
        AssertAt(fchar, 3, 0, 2);
        Assert.Equal(0, forward.GetComponent<Slider>().value);
        turn.GetComponent<Slider>().value = 12.3456f;
        Frame();
        // The turn is checked only after a frame; the label rounds 12.3456 to two places and keeps
        // two spaces before the number.
        Assert.Equal(12.3456f, fchar.transform.eulerAngles.y, 3);
        Assert.Equal("Character Rotation  12.35°", Label(turn.gameObject));
    }
}
