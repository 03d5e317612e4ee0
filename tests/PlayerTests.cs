/*
 * Tests the player's movement, modes and combat by building an ego with a ground, a foot sensor,
 * weapon anchors and one UI object per touch button, then pressing those buttons through their
 * pointer interfaces. Touch finds a button by name and calls its down or up handler, and timed
 * runs turn held buttons into distances and angles. Assertions read the orientare_0 and
 * parametrii_ego statics, the ego's Rigidbody and AudioSource, button colours and spawned clones.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class PlayerTests : GameTest
{
    static readonly Vector3 up = Vector3.up;

    static GameObject Ego()
    {
        parametrii_ego.my_var_3 = 100;
        // The ground box sits one unit below the ego, scaled to 100 by 100, while the SenseB
        // trigger hangs half a unit below the ego.
        Box("ground", -up).transform.localScale = new Vector3(100, 1, 100);
        var e = new GameObject("ego", typeof(Rigidbody), typeof(AudioSource), typeof(orientare_0), typeof(sunete_walk_reload));
        var f = Box("SenseB", up * -0.5f, true);
        f.AddComponent<Trg>();
        Child(f, e);
        // Anchor children at y = 1 between which the weapons are moved; the tests read a weapon's
        // parent name to tell hand from back.
        foreach (var n in new[] { "shoot_dummie_1", "weapon_fight", "suport_melee_back", "suport_melee_hand", "suport_fight_back", "suport_fight_hand" })
        {
            var o = new GameObject(n);
            o.transform.position = up;
            Child(o, e);
        }
        var m = Box("weapon_melee", up, true);
        m.AddComponent<melee_ego>();
        Child(m, e);
        new GameObject("laser", typeof(LowPolyLaserGun));
        Ui("f5_gun_ammo", typeof(Image));
        Ui("f5_gun_ammo_bar", typeof(Image));
        // Each button object is named after its type so Touch can find it by that name.
        foreach (var t in new[] { typeof(butt_foreward), typeof(butt_left), typeof(butt_right), typeof(butt_panel), typeof(butt_hit), typeof(butt_fight), typeof(butt_melee), typeof(butt_move), typeof(butt_pick), typeof(butt_climb) })
            Ui(t.Name, typeof(Image), t);
        return e;
    }

    static void Touch(string n, bool down = true)
    {
        var g = GameObject.Find(n);
        // Goes through the interface, so any button with the matching handler works; an object
        // missing from the scene makes this throw.
        if (down) g.GetComponent<IPointerDownHandler>().OnPointerDown(pointer);
        else g.GetComponent<IPointerUpHandler>().OnPointerUp(pointer);
    }

    static Color32 C(string n) => GameObject.Find(n).GetComponent<Image>().color;

    static hit_enn_zombie Zombie()
    {
        var z = new GameObject("zombie");
        // Movement is disabled so the zombie stays where it is placed; its sense box at y = 1 is
        // solid and level with the melee weapon.
        z.AddComponent<enn_pawns_mini_move>().enabled = false;
        var s = Box("sense", up);
        Child(s, z);
        return s.AddComponent<hit_enn_zombie>();
    }

    [Fact]
    public void TouchButtonsWalkTurnJumpWithSteps()
    {
        var e = Ego();
        var a = e.GetComponent<AudioSource>();
        // While pauza is 1 a held forward press does not move the ego.
        orientare_0.pauza = 1;
        Touch("butt_foreward");
        EngineHost.Frame();
        Assert.Equal(0, e.transform.position.z);
        orientare_0.pauza = 0;
        EngineHost.Run(0.5f);
        // Half a second of forward gives 5 units, so 10 per second, with the step sound looping;
        // 1.5 s of right turn gives 90°, and 0.75 s of left brings it back to 45°.
        Assert.Equal(5, e.transform.position.z, 3);
        Assert.True(a.isPlaying && a.loop);
        Touch("butt_foreward", false);
        Touch("butt_right");
        EngineHost.Run(1.5f);
        Assert.Equal(90, e.transform.eulerAngles.y, 2);
        Assert.False(a.loop);
        Touch("butt_right", false);
        Touch("butt_left");
        EngineHost.Run(0.75f);
        Assert.Equal(45, e.transform.eulerAngles.y, 2);
        Touch("butt_panel");
        EngineHost.Frame();
        // One panel press gives an upward velocity of 8.
        Assert.Equal(8, e.GetComponent<Rigidbody>().velocity.y);
    }

    [Fact]
    public void KeyboardMovesAndSpawnsOneCopyPerPress()
    {
        var p = new GameObject("p", typeof(Player)).transform;
        var s = new GameObject("s").AddComponent<SpawnPrefabOnKeyDown>();
        s.m_Prefab = new GameObject("box");
        s.m_KeyCode = KeyCode.Space;
        // Axis input gives 10 units per second forward and, from 90° in 1.5 s, 60° per second of
        // turn.
        EngineHost.SetAxis("Vertical", 1);
        EngineHost.Run(1);
        Assert.Equal(10, p.position.z, 3);
        EngineHost.SetAxis("Vertical", 0);
        EngineHost.SetAxis("Horizontal", 1);
        EngineHost.Run(1.5f);
        Assert.Equal(90, p.eulerAngles.y, 2);
        // One Space press yields exactly one clone: after it is destroyed none remains.
        EngineHost.PressKey(KeyCode.Space);
        EngineHost.Run(0.5f);
        var c = GameObject.Find("box(Clone)");
        Assert.NotNull(c);
        Object.DestroyImmediate(c);
        Assert.Null(GameObject.Find("box(Clone)"));
    }

    [Fact]
    public void ModeButtonsSetModeSwapWeaponsAndColour()
    {
        Ego();
        var l = GameObject.Find("laser").transform;
        var t = Box("t", new Vector3(0, 1, 12), tag: "sense_enn");
        Color32 w = Color.white, g = new Color32(120, 255, 184, 255);
        // Each row is button, expected game_mode, atack and button colour; mode_change is reset
        // first so each press is seen setting it to 1. butt_move yields pick, and the laser is
        // 11.5 long only in fight mode, with the sense_enn box at z = 12.
        foreach (var (b, m, k, c) in new[] { ("butt_fight", "fight", 2, w), ("butt_pick", "pick", 0, g), ("butt_melee", "melee", 1, g), ("butt_move", "pick", 0, w), ("butt_fight", "fight", 2, w), ("butt_climb", "climb", 0, w) })
        {
            orientare_0.mode_change = 0;
            Touch(b);
            EngineHost.Run(0.5f);
            Assert.Equal((m, k, 1), (orientare_0.game_mode, orientare_0.atack, orientare_0.mode_change));
            Assert.Equal(m == "melee" ? "suport_melee_hand" : "suport_melee_back", orientare_0.weapon_melee.transform.parent.name);
            Assert.Equal(m == "fight" ? "suport_fight_hand" : "suport_fight_back", orientare_0.weapon_fight.transform.parent.name);
            Assert.Equal(c, C(b));
            Assert.Equal(m == "fight" ? new Color32(103, 3, 13, 255) : new Color32(187, 190, 190, 255), C("f5_gun_ammo"));
            Assert.Equal(m == "fight" ? 11.5f : 0, l.localScale.z, 3);
        }
        Touch("butt_fight");
        // Retagging the target drops the laser to 0 on the next frame.
        t.tag = "x";
        EngineHost.Frame();
        Assert.Equal(0, l.localScale.z);
    }

    [Fact]
    public void HitFiresInFightAndStrikesInMelee()
    {
        Ego();
        Touch("butt_fight");
        // In fight mode one hit spends one ammo, from 10 to 9, and spawns a bullet moving at 60
        // along z.
        Touch("butt_hit");
        EngineHost.Frame();
        Assert.Equal(9, parametrii_ego.my_var_0);
        Assert.Equal(new Vector3(0, 0, 60), GameObject.Find("glont_ego(Clone)").GetComponent<Rigidbody>().velocity);
        Touch("butt_melee");
        Touch("butt_hit");
        EngineHost.Frame();
        // The zombie is created after the melee press and is struck on its first frame of contact,
        // leaving blood and one of four impact sounds.
        var z = Zombie();
        EngineHost.Frame();
        Assert.Equal(1, z.inert);
        Assert.NotNull(GameObject.Find("blood_hit(Clone)"));
        Assert.Contains(new[] { 0, 1, 2, 3 }, i => GameObject.Find("impact_" + i + "_sound(Clone)") != null);
        Touch("butt_hit");
        EngineHost.Frame();
        Box("gard_destruct", up).AddComponent<explozieLaImpact>();
        EngineHost.Frame();
        Assert.NotNull(GameObject.Find("bucati(Clone)"));
    }

    [Fact]
    public void OnlyTheGroundGivesJumpsAndSteps()
    {
        var e = Ego();
        var r = e.GetComponent<Rigidbody>();
        // Five units up, the jump and walk presses give no vertical velocity and no step sound; a
        // second after returning to y = 0 the vertical velocity is 8.
        e.transform.position = up * 5;
        Touch("butt_panel");
        Touch("butt_foreward");
        EngineHost.Frame();
        Assert.Equal((0f, false), (r.velocity.y, e.GetComponent<AudioSource>().isPlaying));
        e.transform.position = Vector3.zero;
        EngineHost.Run(1);
        Assert.Equal(8, r.velocity.y);
    }

    [Fact]
    public void AGroundSeamKeepsTheJumpAndTheSteps()
    {
        var e = Ego();
        // ground_2 is a second slab centred at z = 100; walking from z = 45 for one second at 10
        // per second ends near z = 55, past where the two slabs meet, and both the step loop and
        // the jump still work.
        Box("ground_2", new Vector3(0, -1, 100)).transform.localScale = new Vector3(100, 1, 100);
        e.transform.position = Vector3.forward * 45;
        Touch("butt_foreward");
        EngineHost.Run(1);
        Assert.True(e.GetComponent<AudioSource>().loop);
        Touch("butt_panel");
        EngineHost.Frame();
        Assert.Equal(8, e.GetComponent<Rigidbody>().velocity.y);
    }

    [Fact]
    public void PauseSilencesTheStepsAndDropsAFirePress()
    {
        var e = Ego();
        Touch("butt_fight");
        Touch("butt_foreward");
        EngineHost.Run(0.5f);
        // A fire press during pauza 2 stops the step loop and is dropped, not queued: ammo is
        // still 10 after unpausing.
        orientare_0.pauza = 2;
        Touch("butt_hit");
        EngineHost.Frame();
        Assert.False(e.GetComponent<AudioSource>().loop);
        orientare_0.pauza = 0;
        Touch("butt_foreward", false);
        EngineHost.Frame();
        Assert.Equal(10, parametrii_ego.my_var_0);
    }

    [Fact]
    public void PauseRefusesModeSwitchesButPick()
    {
        Ego();
        orientare_0.pauza = 1;
        // While pauza is 1 all four presses are refused, leaving move, 0 and 0; only the pick
        // button still switches.
        foreach (var b in new[] { "butt_fight", "butt_melee", "butt_move", "butt_climb" }) Touch(b);
        Assert.Equal(("move", 0, 0), (orientare_0.game_mode, orientare_0.atack, orientare_0.mode_change));
        Touch("butt_pick");
        Assert.Equal("pick", orientare_0.game_mode);
    }

    [Fact]
    public void NoBulletWithoutAmmo()
    {
        Ego();
        // With no ammo a fire press spends nothing, leaves mode_hit at 0 and spawns no bullet.
        parametrii_ego.my_var_0 = 0;
        Touch("butt_fight");
        Touch("butt_hit");
        EngineHost.Frame();
        Assert.Equal((0, 0), (parametrii_ego.my_var_0, orientare_0.mode_hit));
        Assert.Null(GameObject.Find("glont_ego(Clone)"));
    }

    [Fact]
    public void OneMeleeHitPerPress()
    {
        Ego();
        Touch("butt_melee");
        // a is in contact before the press, b arrives after it and c arrives after b is struck;
        // only b is hit.
        var a = Zombie();
        EngineHost.Frame();
        Touch("butt_hit");
        EngineHost.Frame();
        var b = Zombie();
        EngineHost.Frame();
        var c = Zombie();
        EngineHost.Frame();
        Assert.Equal((0, 1, 0), (a.inert, b.inert, c.inert));
    }

    [Fact]
    public void BitingDogDrainsHealthToDeath()
    {
        var e = Ego();
        new GameObject("Capsule");
        var d = new GameObject("dog", typeof(zbb_dog));
        d.transform.position = Vector3.forward;
        new GameObject("jaw").AddComponent<arma_dog>().corpul_parinte = d;
        // Health 30 falls to 16 within 0.25 s of bites and to 0 by 0.75 s, which sets pauza to 1.
        parametrii_ego.my_var_3 = 30;
        EngineHost.Run(0.25f);
        Assert.Equal((1, 16, 0), (e.GetComponent<orientare_0>().muscat, parametrii_ego.my_var_3, orientare_0.pauza));
        EngineHost.Run(0.5f);
        Assert.Equal((0, 1), (parametrii_ego.my_var_3, orientare_0.pauza));
    }
}
