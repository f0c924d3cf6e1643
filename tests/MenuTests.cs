/*
 * Drives the menu scripts through the Host scene. Each test builds objects with Add, whose
 * callback fills the serialized fields before the object wakes, and runs a first Frame(0) so Start
 * fires. It then calls the scripts' public handlers and asserts on which objects are active, the
 * static character choice, the requested level and button labels. Handlers that rely on Start must
 * come after that first frame, and Input.pressed lasts only until the end of the next Frame.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Host
{
    [Fact]
    public void GlobalvalOpensACharacterOrLoadsALevelAndFinishShowsTheIntro()
    {
        // Created active and left alone until asserted: after the first frame it is expected
        // inactive, and storyline is expected to switch it back on.
        var everyplay = new GameObject("Everyplay");
        Add<backkey>("back key");
        Add<control>("control");
        var menu = Add<globalval>("menu", g =>
        {
            g.ch1 = Hidden("character 1");
            g.Intro = new GameObject("intro");
            g.pnl = new GameObject("menu panel");
            g.loading = Hidden("loading");
        });
        // Frame(0) keeps Time.time at zero but still sends Start and then Update to every active
        // object, so the scripts' startup work is done before the handlers are called.
        Frame(0);
        Assert.False(everyplay.activeSelf);
        menu.chr1anim();
        Assert.True(menu.ch1.activeSelf);
        Assert.False(menu.Intro.activeSelf);
        // chr2anim is expected to store character 2 in the static CurrentChar, hide the menu
        // panel, show the loading object and request level 3.
        menu.chr2anim();
        Assert.Equal(2, globalval.CurrentChar);
        Assert.False(menu.pnl.activeSelf);
        Assert.True(menu.loading.activeSelf);
        Assert.Equal(3, Application.loadedLevel);
        menu.storyline();
        Assert.True(everyplay.activeSelf);
        Assert.Equal(4, Application.loadedLevel);

        // finish gets the same character and intro objects as the menu, so its effect is checked
        // against what chr1anim left: intro shown again, character hidden.
        var end = Add<finish>("finish", f =>
        {
            f.ch1 = menu.ch1;
            f.Intro = menu.Intro;
        });
        end.finishanim();
        Assert.True(menu.Intro.activeSelf);
        Assert.False(menu.ch1.activeSelf);
    }

    [Fact]
    public void KeysToggleCharactersAndTheIconFollowsItsObject()
    {
        var everyplay = new GameObject("Everyplay");
        var keys = Add<control>("control", c =>
        {
            c.spidey = new GameObject("spidey");
            c.maya = new GameObject("maya");
            // hulk starts hidden and the other three visible, so the final assertions pass only if
            // the key handling flips each of the four.
            c.hulk = Hidden("hulk");
            c.mario = new GameObject("mario");
        });
        var manager = Add<gmmanager>("manager", g =>
        {
            g.ob1 = new GameObject("one");
            // ob2 starts hidden yet is expected active after the first frame, before toggleobj is
            // ever called.
            g.ob2 = Hidden("two");
        });
        var icon = Add<iconscript>("icon", i => i.Gobj = manager.ob1);
        icon.gameObject.AddComponent<Image>();
        Frame(0);
        Assert.False(everyplay.activeSelf);
        Assert.True(manager.ob2.activeSelf);
        Assert.True(icon.GetComponent<Image>().enabled);
        // Held keys stay down across frames, but pressed keys are cleared at the end of each
        // Frame. The presses are therefore seen only in the first of the two frames below, and a
        // script acting on held keys would toggle twice and fail.
        Input.held.UnionWith(new[] { KeyCode.S, KeyCode.M, KeyCode.H, KeyCode.A });
        Input.pressed.UnionWith(Input.held);
        manager.toggleobj();
        Frame();
        Frame();
        Assert.False(keys.spidey.activeSelf || keys.maya.activeSelf || keys.mario.activeSelf);
        Assert.True(keys.hulk.activeSelf);
        Assert.True(manager.ob1.activeSelf);
        Assert.False(manager.ob2.activeSelf);
        Assert.False(icon.GetComponent<Image>().enabled);
    }

    [Fact]
    public void BufferNamesAreCapturedLabelledAndSaved()
    {
        var slots = new GameObject("slots");
        // The slot's object name is what ends up in bfnames_dbg, and its child Text is what ends
        // up in bftext, so the two are checked separately.
        Labelled("117_walk", "Id#117_walk", slots.transform);
        Labelled("buffer", "buffer", slots.transform);
        var manager = Add<bfferdatamanger>("buffer manager", b =>
        {
            b.bufParent = slots.transform;
            b.load = Hidden("loading");
            // Both arrays are sized to the two slots and are expected to be filled by child index
            // during the first frame.
            b.bfnames_dbg = new string[2];
            b.bftext = new string[2];
        });
        var secret = Add<seceret>("secret", s =>
        {
            s.bufnamekeeper = manager.gameObject;
            s.secbut = new GameObject("secret button");
        });
        Frame(0);
        Assert.Equal(new[] { "117_walk", "buffer" }, manager.bfnames_dbg);
        Assert.Equal("Id#117_walk", manager.bftext[0]);
        Assert.False(secret.secbut.activeSelf);
        // Renaming a child changes nothing by itself; bufdatachanged is expected to read the names
        // again.
        slots.transform.GetChild(1).name = "117_run";
        manager.bufdatachanged();
        Assert.Equal(new[] { "117_walk", "117_run" }, manager.bfnames_dbg);

        var button = Labelled("button", "old");
        // changeBufText relabels the button selected in the EventSystem. The first call leaves
        // "old" in place, and only after the secret script receives "jump" through EndEdit does
        // the label change.
        Select(button);
        manager.changeBufText();
        Assert.Equal("old", Label(button));
        secret.EndEdit("jump");
        manager.changeBufText();
        Assert.Equal("jump", Label(button));

        // Frames of 30 seconds: the secret button is shown after the first and hidden after the
        // next. A later entry of "exit" leaves it hidden and keeps "jump" as the manager's
        // buftext.
        secret.EndEdit("reveal11112222code33334444");
        Frame(30);
        Assert.True(secret.secbut.activeSelf);
        Frame(30);
        Assert.False(secret.secbut.activeSelf);
        secret.EndEdit("reveal11112222code33334444");
        Frame();
        secret.EndEdit("exit");
        Frame();
        Assert.False(secret.secbut.activeSelf);
        Assert.Equal("jump", manager.buftext);

        slots.transform.GetChild(1).name = "117_jump";
        // savebufnames reads the slot names again, then shows the loading object and requests
        // level 1.
        manager.savebufnames();
        Assert.Equal("117_jump", manager.bfnames_dbg[1]);
        Assert.True(manager.load.activeSelf);
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void BufferNamesAndLabelsAreCopiedToTheMovesPanels()
    {
        var holder = Hidden("holder");
        var buf = new GameObject("buf");
        buf.transform.parent = holder.transform;
        Labelled("117_walk", "Id#117_walk", buf.transform);
        Labelled("buffer", "buffer", buf.transform);
        var moves = new GameObject("moves");
        Labelled("a", "", moves.transform);
        Labelled("b", "", moves.transform);
        var names = Add<getbufnames>("names", n =>
        {
            n.buf = buf.transform;
            n.movesPanel = moves.transform;
            n.bfnames = new string[2];
        });
        // Checked before any frame, so the rename must happen when Add activates the object, in
        // Awake or OnEnable.
        Assert.Equal("test", moves.name);
        Frame(0);
        Assert.Equal("117_walk", moves.transform.GetChild(0).name);

        // The label children are made inside the callback, while the object is still inactive, so
        // they exist when it wakes. No frame runs before the checks, so the copying happens on
        // activation.
        var copy = Add<Getnames>("copy", n =>
        {
            Labelled("x", "", n.transform);
            Labelled("y", "", n.transform);
            n.buf1 = buf.transform;
            n.buf1parent = holder;
            n.bufnames = new string[2];
        });
        var fcopy = Add<getFBuffer>("female copy", n =>
        {
            Labelled("x", "", n.transform);
            Labelled("y", "", n.transform);
            n.bufF = buf.transform;
            n.bufFParent = holder;
        });
        foreach (var panel in new Component[] { copy, fcopy })
        {
            Assert.Equal("117_walk", panel.transform.GetChild(0).name);
            Assert.Equal("Id#117_walk", Label(panel.transform.GetChild(0).gameObject));
        }
        Assert.Equal(new[] { "117_walk", "buffer" }, copy.bufnames);
        // holder stays hidden, so the copiers are expected to read the slots without leaving their
        // inactive parent switched on.
        Assert.False(holder.activeSelf);
        // A label changed in the source is copied again by getbufnames1.
        buf.transform.GetChild(1).GetChild(0).GetComponent<Text>().text = "free";
        copy.getbufnames1();
        Assert.Equal("free", Label(copy.transform.GetChild(1).gameObject));
        Assert.False(holder.activeSelf);
    }
}
