// Does the engine's part for mission no_1: when the scene "no_1" loads it builds the objects the scene
// would hold, then plays it as a player would, only through the buttons' pointer handlers and frames
// passing, printing what changes. Progress is saved in the stand-in's PlayerPrefs.txt beside the build.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Type = System.Type;

static class Program
{
    /// <summary>
    /// The same event object is passed to every press and release.
    /// </summary>
    static readonly PointerEventData touch = new PointerEventData();
    /// <summary>
    /// Last text printed for each label, so Note prints a value only when it changes.
    /// </summary>
    static readonly Dictionary<string, string> seen = new Dictionary<string, string>();
    static GameObject ego;
    static Text hint, briefing;
    /// <summary>
    /// Set on every scene load, true only for 05_level_checkpoints; it stops the game readouts in
    /// Frame and ends the final wait.
    /// </summary>
    static bool ended;

    static void Main()
    {
        // Registered before LoadScene so the no_1 load is seen; loading no_1 again rebuilds the
        // scene and clears ended.
        SceneManager.sceneLoaded += (scene, mode) => { if (scene.name == "no_1") Build(); ended = scene.name == "05_level_checkpoints"; };
        SceneManager.LoadScene("no_1");
        // The pending load is applied at the start of this frame, so Build's objects exist before
        // the Start pass and run Start and Update in this same frame.
        Frame();
        Say("dismiss the briefing"); Tap("butt_start_continua");
        // The ammo box is at z 10, so stopping past 12 means the ego has gone through it.
        Say("walk into the ammo box"); Hold("butt_foreward", () => ego.transform.position.z > 12);
        // 60 frames at 1/60 s each.
        Say("switch to fight mode"); Tap("butt_fight"); Wait(1);
        Say("fire once"); Tap("butt_hit");
        Say("walk into the med kit and the objective"); Hold("butt_foreward", () => ego.transform.position.z > 32);
        // At 60 degrees a second, half a turn takes about 3 s (180 frames), well under Hold's
        // 1200-frame cap.
        Say("turn round"); Hold("butt_left", () => ego.transform.forward.z < -0.9999f);
        Say("walk back to the extraction"); Hold("butt_foreward", () => orientare_0.pauza == 2);
        Say("wait for the helicopter");
        // At most 1200 frames, 20 s of game time.
        for (int i = 0; i < 1200 && !ended; i++) Frame();
        // GetInt gives 0 if the key was never saved.
        Say("saved in the prefs file: py_var_5 = " + PlayerPrefs.GetInt("py_var_5"));
    }

    // The scene no_1: ground, the ego, the camera, the HUD, the pickups, the objective and the end zone.
    static void Build()
    {
        Box("ground", 0, -0.5f, new Vector3(20, 1, 200), false);
        // Box adds these scripts only after the collider is sized, so their Start already finds
        // it.
        ego = Box("ego", 0, 1, new Vector3(1, 2, 1), false, typeof(Rigidbody), typeof(AudioSource), typeof(sunete_walk_reload), typeof(orientare_0));
        ego.tag = "ego";
        // This small trigger carries Trg, whose contact flag orientare_0 needs before it allows a
        // jump.
        Box("SenseB", 0, 0, new Vector3(0.5f, 0.2f, 0.5f), true, typeof(Trg)).transform.parent = ego.transform;
        // These names are what orientare_0's Start looks up with GameObject.Find, so they must
        // match exactly.
        Make("weapon_melee", Make("suport_melee_back", ego));
        Make("suport_melee_hand", ego);
        // The bullet spawn point, 0.5 up and 0.5 ahead inside the gun's hierarchy.
        Make("shoot_dummie_1", Make("weapon_fight", Make("suport_fight_back", ego))).transform.localPosition = new Vector3(0, 0.5f, 0.5f);
        Make("suport_fight_hand", ego);
        Make("Camera", null, typeof(Camera)).transform.position = new Vector3(0, 5, -8);
        Make("parametrii_ego", null, typeof(parametrii_ego));

        // Every panel and text that manager_hud_script finds by name is created below in this same
        // call, before its Start runs.
        GameObject hud = Ui("01_manager_hud", null, typeof(manager_hud_script));
        Ui("perdea", hud, typeof(Image));
        GameObject start = Ui("start", hud);
        briefing = Ui("briefing", start, typeof(Text), typeof(promo)).GetComponent<Text>();
        Ui("butt_start_continua", start, typeof(Image), typeof(butt_start_continua));
        // Parked at y 500, so Shown counts it as hidden.
        Ui("inside", hud).GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 500);
        foreach (string s in new[] { "crane_left", "crane_right", "f5_gun_ammo", "f5_gun_ammo_bar" }) Ui(s, hud, typeof(Image));
        Ui("03_text_time_sec", hud, typeof(Text)).GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 500);
        hint = Ui("atentionare", hud, typeof(Text)).GetComponent<Text>();
        Ui("butt_foreward", hud, typeof(Image), typeof(butt_foreward));
        Ui("butt_left", hud, typeof(Image), typeof(butt_left));
        Ui("butt_right", hud, typeof(Image), typeof(butt_right));
        Ui("butt_fight", hud, typeof(Image), typeof(butt_fight));
        Ui("butt_hit", hud, typeof(Image), typeof(butt_hit));

        // Pickups lie ahead at z 10, 20 and 30; the end zone lies behind the start at z -30.
        Box("ammo_0", 10, 1, Vector3.one, true, typeof(ammo_0_pick));
        Box("med_0", 20, 1, Vector3.one, true, typeof(med_0_pick));
        Box("points_0", 30, 1, Vector3.one, true, typeof(points_0_pick)).GetComponent<points_0_pick>().atentionare = hint.gameObject;
        Box("atentionare_end", -30, 1, new Vector3(2, 2, 2), true, typeof(info_object)).GetComponent<info_object>().atentionare = hint.gameObject;
    }

    static GameObject Make(string name, GameObject parent, params Type[] types)
    {
        var g = new GameObject(name, types);
        if (parent != null) g.transform.parent = parent.transform;
        return g;
    }

    /// <summary>
    /// Each UI object gets a RectTransform, which Shown relies on when it casts.
    /// </summary>
    static GameObject Ui(string name, GameObject parent, params Type[] types)
    {
        GameObject g = Make(name, parent, typeof(RectTransform));
        foreach (Type t in types) g.AddComponent(t);
        return g;
    }

    // A box collider at (0, y, z), its scripts added once the collider is set.
    static GameObject Box(string name, float z, float y, Vector3 size, bool trigger, params Type[] scripts)
    {
        // Note the argument order: z comes before y.
        var box = Make(name, null).AddComponent<BoxCollider>();
        box.transform.position = new Vector3(0, y, z);
        box.size = size;
        box.isTrigger = trigger;
        foreach (Type t in scripts) box.gameObject.AddComponent(t);
        return box.gameObject;
    }

    /// <summary>
    /// Down, one frame, up, one frame: the button counts as held for exactly one frame.
    /// </summary>
    static void Tap(string button)
    {
        GameObject g = GameObject.Find(button);
        g.GetComponent<IPointerDownHandler>().OnPointerDown(touch); Frame();
        g.GetComponent<IPointerUpHandler>().OnPointerUp(touch); Frame();
    }

    static void Hold(string button, System.Func<bool> until)
    {
        GameObject g = GameObject.Find(button);
        g.GetComponent<IPointerDownHandler>().OnPointerDown(touch);
        // Stops when until() turns true or after 1200 frames (20 s), whichever comes first.
        for (int i = 0; i < 1200 && !until(); i++) Frame();
        g.GetComponent<IPointerUpHandler>().OnPointerUp(touch); Frame();
    }

    /// <summary>
    /// The count is truncated: 1.01 s gives 60 frames.
    /// </summary>
    static void Wait(float seconds) { for (int i = (int)(seconds * 60); i > 0; i--) Frame(); }

    static void Frame()
    {
        EngineHost.Frame();
        Note("scene", SceneManager.GetActiveScene().name);
        // After the end scene loads, the HUD texts and the ego are gone, so only the scene name is
        // reported.
        if (ended) return;
        Note("game_mode", orientare_0.game_mode);
        Note("ammo (my_var_0)", parametrii_ego.my_var_0);
        Note("health (my_var_3)", parametrii_ego.my_var_3);
        Note("saved level (my_var_5)", parametrii_ego.my_var_5);
        // The briefing counts as visible while its parent panel, start, sits below y 500.
        Note("briefing", Shown(briefing.transform.parent) ? briefing.text : "(hidden)");
        Note("hint", Shown(hint.transform) ? hint.text : "(hidden)");
    }

    // Panels and texts are parked off screen at y = 500.
    static bool Shown(Transform t) { return ((RectTransform)t).anchoredPosition.y < 500; }

    static void Note(string what, object value)
    {
        // Multi-line texts are kept on one output line.
        string s = value.ToString().Replace("\n", " / ");
        if (seen.TryGetValue(what, out string was) && was == s) return;
        seen[what] = s;
        System.Console.WriteLine($"{Time.time,6:0.00}s  {what}: {s}");
    }

    static void Say(string action) { System.Console.WriteLine($"{Time.time,6:0.00}s  > {action}"); }
}
