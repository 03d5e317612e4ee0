/*
 * Exercises menu, intro and story scripts through their pointer handlers and timed runs, checking
 * the active scene name, curtain alpha and colours. Perdea creates the perdea image already at
 * alpha 0, since CrossFadeAlpha with zero duration jumps straight to its target, so an alpha of 1
 * later shows a fade-out has finished. LoadScene only takes effect at the next frame and destroys
 * the scene's objects, so tests see the old scene after the timed wait and the new one after one
 * more Frame. StoryTests, LastMissionTests and TitleRuleTests start the engine in other scenes.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static MenuTests;

public class MenuTests : GameTest
{
    internal static string S => SceneManager.GetActiveScene().name;
    internal static float A(Graphic g) => g.canvasRenderer.GetAlpha();
    static Text Tx(GameObject b) => b.transform.Find("Text").GetComponent<Text>();
    static RectTransform Rt(string n) => (RectTransform)GameObject.Find(n).transform;

    internal static Image Perdea() { var i = Ui("perdea", typeof(Image)).GetComponent<Image>(); i.CrossFadeAlpha(0, 0, false); return i; }

    /// <summary>
    /// The Text child must be named Text, because Col and Tx find it by that name to check its
    /// colour alongside the image's.
    /// </summary>
    static GameObject Button(System.Type t) { var b = Ui("b", typeof(Image), t); Child(Ui("Text", typeof(Text)), b); return b; }

    static void Col(GameObject b, Color c) { Assert.Equal(c, b.GetComponent<Image>().color); Assert.Equal(c, Tx(b).color); }

    [Theory]
    [InlineData(typeof(butt_start), "x", 0.5f)]
    [InlineData(typeof(butt_single), "x", 0.5f)]
    [InlineData(typeof(butt_new), "x", 2f)]
    [InlineData(typeof(butt_play), "05_level_checkpoints", 2f)]
    [InlineData(typeof(butt_inside_quit), "02_level_menu", 2f)]
    [InlineData(typeof(butt_inside_replay), "no_1", 2f)]
    public void SceneButtonFadesThenLoadsAfterItsDelay(System.Type t, string scene, float delay)
    {
        var f = Perdea();
        var b = Button(t);
        // Scripts with a public nivelul field get x, which is where butt_start, butt_single and
        // butt_new are expected to go.
        t.GetField("nivelul")?.SetValue(b.GetComponent(t), "x");
        EngineHost.Frame();
        ((IPointerDownHandler)b.GetComponent(t)).OnPointerDown(pointer);
        // After the button's delay the curtain is opaque but the scene and the button still stand;
        // the next frame applies the load and removes the button.
        EngineHost.Run(delay);
        Assert.Equal(1, A(f), 3);
        Assert.NotNull(GameObject.Find("b"));
        EngineHost.Frame();
        Assert.Equal(scene, S);
        Assert.Null(GameObject.Find("b"));
    }

    [Fact]
    public void NewColoursAndPlayDimsOnHover()
    {
        Perdea();
        var n = Button(typeof(butt_new));
        var p = Button(typeof(butt_play));
        EngineHost.Frame();
        var bn = n.GetComponent<butt_new>();
        // Hover tints butt_new and exit restores white, but a press sets a green that survives
        // exit; butt_play fades to alpha 0.5 within 0.2 s on enter and back to 1 on exit.
        bn.OnPointerEnter(pointer);
        Col(n, new Color32(248, 255, 181, 255));
        bn.OnPointerExit(pointer);
        Col(n, Color.white);
        bn.OnPointerDown(pointer);
        bn.OnPointerExit(pointer);
        Col(n, new Color32(120, 255, 184, 255));
        p.GetComponent<butt_play>().OnPointerEnter(pointer);
        EngineHost.Run(0.2f);
        Assert.Equal(0.5f, A(p.GetComponent<Image>()), 3);
        p.GetComponent<butt_play>().OnPointerExit(pointer);
        EngineHost.Run(0.2f);
        Assert.Equal(1, A(Tx(p)), 3);
    }

    [Fact]
    public void IntroSetsLoadingAt8sMusicFadesAndIntroLeavesAt12s()
    {
        var m = new GameObject("m", typeof(AudioSource), typeof(bg_scene_0)).GetComponent<AudioSource>();
        new GameObject("i", typeof(anim_s1_intro));
        // loading stays empty and volume 1 until 7.9 s; by 9 s loading is ies and volume is near
        // half, volume is 0 by 11.9 s, and the intro object is gone by 12.1 s.
        EngineHost.Run(7.9f);
        Assert.Equal("", bg_scene_0.loading);
        Assert.Equal(1, m.volume);
        EngineHost.Run(1.1f);
        Assert.Equal("ies", bg_scene_0.loading);
        Assert.InRange(m.volume, 0.45f, 0.55f);
        EngineHost.Run(2.9f);
        Assert.Equal(0, m.volume);
        Assert.NotNull(GameObject.Find("i"));
        EngineHost.Run(0.2f);
        Assert.Null(GameObject.Find("i"));
    }

    [Fact]
    public void ExtractFadesAt9sAndReturnsToCheckpoints()
    {
        var f = Perdea();
        new GameObject("x", typeof(anim_s1_extract));
        // The curtain is still 0 at 8.05 s and nearly opaque by 9.95 s; the scene switches between
        // 9.95 s and 10.05 s.
        EngineHost.Run(8.05f);
        Assert.Equal("ies", bg_scene_0.loading);
        Assert.Equal(0, A(f));
        EngineHost.Run(1.9f);
        Assert.InRange(A(f), 0.8f, 1f);
        Assert.Equal("no_1", S);
        EngineHost.Run(0.1f);
        Assert.Equal("05_level_checkpoints", S);
    }

    [Fact]
    public void FireFadeSlidesInfoFrom5sAndLoadsMenuAt11s()
    {
        Perdea();
        var r = (RectTransform)Ui("info").transform;
        new GameObject("ff", typeof(FireFade_second));
        // info stays at y = 0 through 5 s and is between 1 and 679 by 5.1 s; the menu loads
        // between 10.9 s and 11.1 s.
        EngineHost.Run(5f);
        Assert.Equal(0, r.anchoredPosition.y);
        EngineHost.Run(0.1f);
        Assert.InRange(r.anchoredPosition.y, 1, 679);
        EngineHost.Run(5.8f);
        Assert.Equal("no_1", S);
        EngineHost.Run(0.2f);
        Assert.Equal("02_level_menu", S);
    }

    [Fact]
    public void CheckNamesTheMissionAndLoadsIt()
    {
        // With my_var_5 = 3 the check button reads lost pilot by 1.05 s and, once the
        // perdea_noloading curtain is opaque, loads no_3.
        parametrii_ego.my_var_5 = 3;
        var c = Ui("perdea_noloading", typeof(Image), typeof(type_to_scene)).GetComponent<Image>();
        var b = Ui("b", typeof(Text), typeof(butt_check));
        EngineHost.Run(1.05f);
        Assert.Equal("lost pilot", b.GetComponent<Text>().text);
        b.GetComponent<butt_check>().OnPointerDown(pointer);
        EngineHost.Run(0.5f);
        Assert.Equal(1, A(c), 3);
        EngineHost.Frame();
        Assert.Equal("no_3", S);
    }

    [Fact]
    public void BriefingTextAndContinueHidesTheStartPanel()
    {
        Hud();
        var t = Ui("t", typeof(Text), typeof(promo));
        var s = Ui("s", typeof(butt_start_continua));
        // Continue starts from a paused game and must clear pauza and move the start panel to y =
        // 500.
        orientare_0.pauza = 1;
        EngineHost.Frame();
        Assert.StartsWith("We lost the contact", t.GetComponent<Text>().text);
        s.GetComponent<butt_start_continua>().OnPointerUp(pointer);
        Assert.Equal(500, Rt("start").anchoredPosition.y);
        Assert.Equal(0, orientare_0.pauza);
    }

    [Fact]
    public void PauseMenuOpensClosesAndInfoParks()
    {
        Hud();
        var e = Ui("e", typeof(butt_esc)).GetComponent<butt_esc>();
        var c = Button(typeof(butt_inside_continua));
        var i = Ui("i", typeof(Text), typeof(butt_info_continua));
        EngineHost.Frame();
        // inside starts parked at y = 500 so the escape press visibly opens it at 0 while setting
        // pauza to 2.
        Rt("inside").anchoredPosition = new Vector2(0, 500);
        e.OnPointerDown(pointer);
        Assert.Equal(2, orientare_0.pauza);
        Assert.Equal(0, Rt("inside").anchoredPosition.y);
        c.GetComponent<butt_inside_continua>().OnPointerUp(pointer);
        Assert.Equal(500, Rt("inside").anchoredPosition.y);
        Assert.Equal(0, orientare_0.pauza);
        // The info text fades to 0 within 0.3 s and its panel parks at y = 500.
        i.GetComponent<butt_info_continua>().OnPointerUp(pointer);
        EngineHost.Run(0.3f);
        Assert.Equal(0, A(i.GetComponent<Text>()), 3);
        Assert.Equal(500, Rt("i").anchoredPosition.y);
    }

    [Fact]
    public void CreditColoursAndOpensPortfolio()
    {
        var b = Button(typeof(butt_credit));
        var c = b.GetComponent<butt_credit>();
        c.OnPointerEnter(pointer);
        Col(b, Color.yellow);
        // Console output is captured only around the press so the test can check what the credit
        // button writes; colours go yellow on hover, red on press, yellow on release and white on
        // exit.
        var w = new System.IO.StringWriter();
        var o = System.Console.Out;
        System.Console.SetOut(w);
        c.OnPointerDown(pointer);
        System.Console.SetOut(o);
        Col(b, Color.red);
        Assert.Contains("ExternalEval: window.open('http://portfolio", w.ToString());
        c.OnPointerUp(pointer);
        Col(b, Color.yellow);
        c.OnPointerExit(pointer);
        Col(b, Color.white);
    }
}

public class StoryTests : GameTest
{
    public StoryTests() : base("01_main_menu") { }

    static Text Story()
    {
        var t = Ui("s", typeof(Text)).GetComponent<Text>();
        // Two lines, a and b, for Fade_text_lines to show one after the other.
        t.text = "a\nb";
        t.gameObject.AddComponent<Fade_text_lines>();
        return t;
    }

    [Fact]
    public void StoryShowsLinesEightSecondsApartThenLoadsMenu()
    {
        Perdea();
        var t = Story();
        // a shows by 1.1 s and has faded to 0 by 8.9 s; b shows by 9.1 s, and the menu loads
        // between 16.9 s and 17.1 s.
        EngineHost.Run(1.1f);
        Assert.Equal("a", t.text);
        EngineHost.Run(7.8f);
        Assert.Equal(0, A(t), 3);
        EngineHost.Run(0.2f);
        Assert.Equal("b", t.text);
        EngineHost.Run(7.8f);
        Assert.Equal("01_main_menu", S);
        EngineHost.Run(0.2f);
        Assert.Equal("02_level_menu", S);
    }

    [Fact]
    public void EscapeSkipsToMenuOnce()
    {
        var f = Perdea();
        Story();
        // A second Escape half a second later does not restart the skip: the menu is loaded 1.05 s
        // after the first press.
        EngineHost.PressKey(KeyCode.Escape);
        EngineHost.Run(0.5f);
        EngineHost.PressKey(KeyCode.Escape);
        EngineHost.Run(0.55f);
        Assert.Equal(1, A(f), 3);
        Assert.Equal("02_level_menu", S);
    }
}

public class LastMissionTests : GameTest
{
    public LastMissionTests() : base("no_11") { }

    [Fact]
    public void ExtractFromLastMissionGoesToEpic()
    {
        Perdea();
        new GameObject("x", typeof(anim_s1_extract));
        // From no_11 the same extract leads to no_epic rather than 05_level_checkpoints.
        EngineHost.Run(10.1f);
        Assert.Equal("no_epic", S);
    }
}

public class TitleRuleTests : GameTest
{
    public TitleRuleTests() : base("00_level_start") { }

    /// <summary>
    /// Each call builds a new curtain and button, since the previous load destroyed them, and
    /// presses with nivelul set to x.
    /// </summary>
    static void Press()
    {
        Perdea();
        var b = Ui("w", typeof(Text), typeof(butt_start_world)).GetComponent<butt_start_world>();
        b.nivelul = "x";
        EngineHost.Frame();
        b.OnPointerDown(pointer);
        EngineHost.Run(0.55f);
    }

    [Fact]
    public void LaterStartGoesToMenuAndOtherScenesToNivelul()
    {
        parametrii_ego.my_var_5 = 2;
        // With my_var_5 = 2 the press from 00_level_start goes to the menu; the second press, made
        // from 02_level_menu, goes to nivelul.
        Press();
        Assert.Equal("02_level_menu", S);
        Press();
        Assert.Equal("x", S);
    }
}
