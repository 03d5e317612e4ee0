/*
 * Drives level flow through pickups, saves, objective and end zones, hint zones and the last-level
 * countdown, all built as trigger boxes that the ego box is moved into. Level builds the shared
 * HUD, curtain, note text and ego, and Go moves the ego and runs one frame so each zone sees the
 * entry. The values checked are parametrii_ego's statics and their PlayerPrefs copies, read in the
 * fixed order of Vars and Saved. LastLevelsTests reuses these helpers after starting the engine in
 * no_11.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static parametrii_ego;

public class FlowTests : GameTest
{
    internal static GameObject ego;
    internal static Text note;

    /// <summary>
    /// The null-conditional call skips the reflection step, including reading note, when T has no
    /// public atentionare field; otherwise note must already exist, which is why Level creates it
    /// before its zones.
    /// </summary>
    internal static T Zone<T>(string name, float x) where T : MonoBehaviour
    {
        T s = Box(name, new Vector3(x, 0, 0), true).AddComponent<T>();
        typeof(T).GetField("atentionare")?.SetValue(s, note.gameObject);
        return s;
    }

    internal static float Y(Component c) => c.GetComponent<RectTransform>().anchoredPosition.y;

    internal static void Go(float x) { ego.transform.position = new Vector3(x, 0, 0); EngineHost.Frame(); }

    internal static void Level()
    {
        Hud();
        Ui("perdea", typeof(Image));
        note = Ui("atentionare", typeof(Text)).GetComponent<Text>();
        // The ego is named Capsule and starts at x = -50, outside every zone, so nothing fires on
        // the first frame.
        ego = Box("Capsule", new Vector3(-50, 0, 0), false, "ego");
        Zone<points_0_pick>("goal", 0);
        Zone<info_object>("atentionare_end", 10);
        EngineHost.Frame();
    }

    static void Picks()
    {
        Zone<ammo_0_pick>("ammo", 0); Zone<med_0_pick>("med", 0); Zone<points_1_pick>("pts", 0);
    }

    /// <summary>
    /// Both arrays list started and then var_0 to var_5, so Vars and Saved compare index by index.
    /// </summary>
    static int[] Vars() => new[] { my_var_started, my_var_0, my_var_1, my_var_2, my_var_3, my_var_4, my_var_5 };

    static int[] Saved() => new[] { "started", "var_0", "var_1", "var_2", "var_3", "var_4", "var_5" }.Select(k => PlayerPrefs.GetInt("py_" + k)).ToArray();

    /// <summary>
    /// A fresh parametrii_ego plus one frame lets its Start load the saved values.
    /// </summary>
    static void Restart() { new GameObject("params").AddComponent<parametrii_ego>(); EngineHost.Frame(); }

    [Fact]
    public void StartLoadsTheSaveOrFreshDefaults()
    {
        my_var_0 = 9;
        Restart();
        // my_var_0 = 9 is overwritten: with nothing saved, the load gives 0, 0, 4, 0, 100, 0, 1.
        Assert.Equal(new[] { 0, 0, 4, 0, 100, 0, 1 }, Vars());
        (my_var_started, my_var_0, my_var_1, my_var_2, my_var_3, my_var_4, my_var_5) = (1, 3, 7, 2, 60, 90, 6);
        salveaza();
        Assert.Equal(new[] { 1, 3, 7, 2, 60, 90, 6 }, Saved());
        // After a save only started, var_1 and var_5 come back; var_0, var_2, var_3 and var_4
        // return to 0, 0, 100 and 0.
        Restart();
        Assert.Equal(new[] { 1, 0, 7, 0, 100, 0, 6 }, Vars());
        // butt_delpref writes 0, 2, 4, 6, 50, 0, 1, and with started at 0 the next load gives the
        // fresh values again.
        Ui("del", typeof(butt_delpref)).GetComponent<butt_delpref>().OnPointerDown(pointer);
        Assert.Equal(new[] { 0, 2, 4, 6, 50, 0, 1 }, Saved());
        Restart();
        Assert.Equal(new[] { 0, 0, 4, 0, 100, 0, 1 }, Vars());
    }

    [Fact]
    public void PickupsAddAmmoHealthAndPoints()
    {
        ego = Box("Capsule", new Vector3(-50, 0, 0), false, "ego");
        Picks();
        EngineHost.Frame();
        Go(0);
        Assert.Equal((15, 50, 50), (my_var_0, my_var_3, my_var_4));
        Assert.NotNull(GameObject.Find("ego_pick_0_sound(Clone)"));
        Assert.Null(GameObject.Find("ammo") ?? GameObject.Find("med") ?? GameObject.Find("pts"));
    }

    [Fact]
    public void PickupsGrantOnceAndStopAtTheirCaps()
    {
        ego = Box("Capsule", Vector3.zero, false, "ego");
        // Two ego-tagged boxes overlap the pickups, yet ammo from 0 only reaches 5, so each pickup
        // grants once.
        Box("Capsule_2", Vector3.zero, false, "ego");
        my_var_0 = 0;
        Picks();
        EngineHost.Frame();
        Assert.Equal((5, 50, 50), (my_var_0, my_var_3, my_var_4));
        (my_var_0, my_var_3, my_var_4) = (14, 80, 1180);
        Picks();
        EngineHost.Frame();
        Assert.Equal((16, 100, 1200), (my_var_0, my_var_3, my_var_4));
    }

    [Fact]
    public void ObjectiveUnlocksTheEndZoneWhichExtracts()
    {
        Level();
        // Entering the end zone before the goal does nothing; after the goal it saves my_var_5 = 2
        // and started = 1, sets pauza to 2 and spawns the extract, which loads
        // 05_level_checkpoints between 9.9 s and 10.1 s.
        Go(10);
        Assert.Equal((0, 0, ""), (my_var_5, orientare_0.pauza, note.text));
        Assert.Null(GameObject.Find("01_hell_y_extract(Clone)"));
        Go(0);
        Assert.StartsWith("The post is abandoned", note.text);
        Go(10);
        Assert.Equal("You made it! Go further !", note.text);
        Assert.Equal((2, 2, 1, 2), (my_var_5, PlayerPrefs.GetInt("py_var_5"), PlayerPrefs.GetInt("py_started"), orientare_0.pauza));
        Assert.NotNull(GameObject.Find("01_hell_y_extract(Clone)"));
        EngineHost.Run(9.9f);
        Assert.Equal("no_1", SceneManager.GetActiveScene().name);
        EngineHost.Run(0.2f);
        Assert.Equal("05_level_checkpoints", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void HintZonesShowFor15sAndReplaceRecordsThePlace()
    {
        Level();
        // At 14.5 s the crane hint is visible at y = -20 with alpha 1 and the crane's py is 0.03;
        // a second later the note is parked at y = 500 with alpha 0.
        var crane = new GameObject("crane").AddComponent<boat_rot>();
        Zone<info_object>("atentionare_macara", 20).move_object = crane.gameObject;
        Zone<info_replace>("place_3", 30);
        EngineHost.Frame();
        Go(20);
        EngineHost.Run(14.5f);
        Assert.StartsWith("the crane is started", note.text);
        Assert.Equal((0.03f, -20f, 1f), (crane.py, Y(note), note.canvasRenderer.GetAlpha()));
        EngineHost.Run(1);
        Assert.Equal((500f, 0f), (Y(note), note.canvasRenderer.GetAlpha()));
        Go(30);
        Assert.Equal("place_3", orientare_0.re_place);
    }
}

public class LastLevelsTests : GameTest
{
    /// <summary>
    /// Adds the react timer, builds the level and steps onto the goal, which arms the countdown.
    /// </summary>
    static react Nuke()
    {
        var r = Ui("react", typeof(react)).GetComponent<react>();
        r.to_shoot = new GameObject("nuke_point").transform;
        FlowTests.Level();
        FlowTests.Go(0);
        return r;
    }

    public LastLevelsTests() : base("no_11") { }

    [Fact]
    public void ObjectiveArmsTheCountdownAndTheEndZoneStopsIt()
    {
        var r = Nuke();
        var t = r.textTimer_sec;
        // Arming sets start_count and final_declansat to 1 and shows the timer at y = 0; a second
        // later it reads 180, and the end zone stops it at 179 and parks it at y = 500.
        Assert.Equal((1f, 1, 0f), (react.start_count, points_0_pick.final_declansat, FlowTests.Y(t)));
        EngineHost.Run(1);
        Assert.Equal("180", t.text);
        FlowTests.Go(10);
        EngineHost.Run(1);
        Assert.Equal(("You made it!", 1, "179", 500f), (FlowTests.note.text, my_var_5, t.text, FlowTests.Y(t)));
    }

    [Fact]
    public void CountdownAtZeroSpawnsTheNukeAndAReplayCountsAgain()
    {
        Nuke();
        // With sec forced to 4 the nuke appears on the second frame, not the first, setting pauza
        // to 11 and start_count to 0; reloading no_11 removes it and a new countdown starts again
        // from 180.
        react.sec = 4;
        EngineHost.Frame();
        Assert.Null(GameObject.Find("nuke_light(Clone)"));
        EngineHost.Frame();
        Assert.NotNull(GameObject.Find("nuke_light(Clone)"));
        Assert.Equal((11, 0f), (orientare_0.pauza, react.start_count));
        SceneManager.LoadScene("no_11");
        EngineHost.Frame();
        var t = Nuke().textTimer_sec;
        EngineHost.Run(1);
        Assert.Equal("180", t.text);
        Assert.Null(GameObject.Find("nuke_light(Clone)"));
    }

    [Fact]
    public void LevelTenLeadsToEleven()
    {
        // From no_10 the end zone saves my_var_5 = 11.
        SceneManager.LoadScene("no_10");
        EngineHost.Frame();
        FlowTests.Level();
        FlowTests.Go(0);
        FlowTests.Go(10);
        Assert.Equal((11, 11), (my_var_5, PlayerPrefs.GetInt("py_var_5")));
    }
}
