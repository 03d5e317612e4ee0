/*
 * Exercises world scripts by building small scenes from code, advancing engine time with E.Run and
 * E.Frame, and asserting positions, angles, UI offsets, alphas and registered lists. Add places a
 * named object with a component, and Ui and Box come from the GameTest base. Crane builds the
 * shared crane setup, where a trigger zone names the mover that the left and right buttons drive.
 * Each remaining test sets up its own objects.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;
using E = UnityEngine.EngineHost;

public class WorldTests : GameTest
{
    /// <summary>
    /// Add returns the object's existing component of type T when it has one, so
    /// Add&lt;Transform&gt; yields a bare positioned object rather than failing on a second
    /// Transform.
    /// </summary>
    static T Add<T>(string name, float x = 0, float y = 0, float z = 0) where T : Component
    {
        var g = new GameObject(name);
        g.transform.position = V(x, y, z);
        return g.GetComponent<T>() ?? g.AddComponent<T>();
    }

    static Vector3 V(float x, float y, float z) => new Vector3(x, y, z);
    /// <summary>
    /// Eq compares to two decimal places.
    /// </summary>
    static void Eq(float e, float a) => Assert.Equal(e, a, 2);
    /// <summary>
    /// Near allows 0.01 of distance and reports both vectors on failure.
    /// </summary>
    static void Near(Vector3 a, Vector3 b) => Assert.True(Vector3.Distance(a, b) < 0.01f, a + " " + b);
    static Transform F(string n) => GameObject.Find(n).transform;
    /// <summary>
    /// The cast requires a RectTransform, so Y only works on objects built with Ui.
    /// </summary>
    static float Y(string n) => ((RectTransform)F(n)).anchoredPosition.y;
    static butt_crane_left L => F("crane_left").GetComponent<butt_crane_left>();
    static butt_crane_right R => F("crane_right").GetComponent<butt_crane_right>();

    // "sense_ego" starts in a crane zone driving a mover with these scripts.
    static Transform Crane(params System.Type[] movers)
    {
        Add<Camera>("Camera");
        foreach (var n in new[] { "inside", "start", "03_text_time_sec" }) Ui(n, typeof(Text));
        Ui("crane_left", typeof(Image), typeof(butt_crane_left));
        Ui("crane_right", typeof(Image), typeof(butt_crane_right));
        Add<manager_hud_script>("01_manager_hud");
        Box("sense_ego", Vector3.zero); Add<platform_crane>("platform");
        var m = new GameObject("mover", movers);
        // The zone trigger sits at the origin together with sense_ego, so the player starts inside
        // it, and its info_drag points at the mover that Crane returns.
        Box("zone", Vector3.zero, true).AddComponent<info_drag>().move_object = m;
        return m.transform;
    }

    [Fact]
    public void CraneZoneHandsItsMoverToTheButtonsAndZooms()
    {
        var v = Crane(typeof(boat_vert)).GetComponent<boat_vert>();
        v.viteza = 1; v.edge_up = 5;
        var cam = F("Camera").GetComponent<Camera>();
        // After one second inside the zone the mover is handed to the static move_object, the
        // buttons sit 500 apart and the field of view narrows to 30.
        E.Run(1);
        Assert.Same(v.gameObject, butt_crane_right.move_object);
        Assert.Equal(500, Y("crane_right") - Y("crane_left"));
        Eq(30, cam.fieldOfView);
        // Holding right for one second at viteza 1 raises the mover by 1, which stays below
        // edge_up 5.
        R.OnPointerDown(pointer); E.Run(1);
        Eq(1, v.transform.position.y);
        // Moving sense_ego 50 away leaves the zone, so the button offsets sum to 1000, the view
        // widens back to 60 and the platform yaw reads 18.
        F("sense_ego").position = V(0, 0, -50); E.Run(1);
        Assert.Equal(1000, Y("crane_left") + Y("crane_right"));
        Eq(60, cam.fieldOfView);
        Eq(18, F("platform").localEulerAngles.y);
    }

    [Fact]
    public void CraneMoversStopTurnAndHoldByTheirRules()
    {
        var m = Crane(typeof(boat_rot), typeof(boat), typeof(boat_vert));
        var b = m.GetComponent<boat>();
        var v = m.GetComponent<boat_vert>();
        b.edge_up = 1; b.edge_down = -0.5f; v.viteza = 1; v.edge_up = 1;
        E.Frame();
        Assert.Equal(0, Y("crane_left") + Y("crane_right"));
        // Holding left for 1.5 s pushes z up to edge_up 1 and stops there, while y rises to about
        // half and yaw reaches 18.
        L.OnPointerDown(pointer); E.Run(1.5f);
        float y = m.position.y;
        Eq(1, m.position.z);
        Assert.InRange(y, 0.45f, 0.55f);
        Eq(18, m.localEulerAngles.y);
        // After release, y and yaw hold their values for the next half second.
        L.OnPointerUp(pointer); E.Run(0.5f);
        Assert.Equal(y, m.position.y);
        Eq(18, m.localEulerAngles.y);
        // A single press and release still carries z all the way down to edge_down −0.5 within one
        // second.
        R.OnPointerDown(pointer); R.OnPointerUp(pointer); E.Run(1);
        Eq(-0.5f, m.position.z);
    }

    [Fact]
    public void EnvTracksThePlayerRegistersItsObjectsAndShowsItsLinkOnce()
    {
        var e = Add<BoxCollider>("area");
        e.isTrigger = true; e.size = V(20, 2, 20);
        var a = e.gameObject.AddComponent<env>();
        a.respawn_array = new List<GameObject>(); a.enns_number = 1;
        new GameObject("level_conection"); new GameObject("test_respawn");
        Box("ego", Vector3.zero, false, "ego_proxi");
        Add<recognizer>("rec", 5, 5, 5); Add<respawning>("resp", -5, 5, -5);
        // In one frame the area counts the ego inside its 20 × 20 box, removes level_conection and
        // registers recognizer and respawning objects in their lists.
        E.Frame();
        Assert.Equal(1, a.proxi);
        Assert.Null(GameObject.Find("level_conection"));
        Assert.Equal("rec", Assert.Single(a.move_array).name);
        Assert.Equal("resp", Assert.Single(a.respawn_array).name);
        Assert.Equal(1, a.has_elevator);
        // The alert sound is created once when vazut is set, and clearing it afterwards does not
        // bring it back.
        a.vazut = 1; E.Frame();
        Assert.NotNull(a.alertSound);
        a.alertSound = null; E.Frame();
        Assert.Null(a.alertSound);
        // At x 50 the ego is outside the area's half-width of 10, so proxi drops to 0 and
        // test_respawn moves to x 50.
        F("ego").position = V(50, 0, 0); E.Frame();
        Assert.Equal(0, a.proxi);
        Assert.Equal(50, F("test_respawn").position.x);
        // With enns_number at 0 the link reappears, and it is destroyed between 0.95 s and 1.05 s
        // even while inactive. Unity's bool operator on the object turns false once it is
        // destroyed.
        a.enns_number = 0; E.Frame();
        var link = GameObject.Find("level_conection");
        link.SetActive(false); E.Run(0.95f);
        Assert.False(link.activeSelf);
        Assert.True(link);
        E.Run(0.1f);
        Assert.False(link);
    }

    [Fact]
    public void LimitMoveFreezesAxesWhileFeelTouches()
    {
        var r = Add<Rigidbody>("crate");
        r.gameObject.AddComponent<BoxCollider>();
        r.gameObject.AddComponent<limit_move>().x_limit = 1;
        var feel = Box("ob_feel", Vector3.zero, true);
        // Velocity is reset every frame so that friction or limits cannot stop the push early.
        void Push() { for (int i = 0; i < 30; i++) { r.velocity = V(1, 0, 1); E.Frame(); } }
        Push();
        // While the ob_feel trigger overlaps the crate, x_limit freezes x movement but z still
        // moves.
        Assert.True(r.transform.position.x < 0.02f && r.transform.position.z > 0.4f);
        // Lifting ob_feel 50 up ends the contact, so x moves on the next push.
        feel.transform.position = V(0, 50, 0);
        Push();
        Assert.True(r.transform.position.x > 0.4f);
    }

    [Fact]
    public void CamerasAndMapFollowTheirTargets()
    {
        var cam = Add<Camera>("Camera", 10, 5, 0).gameObject;
        Add<CameraFacingBillboard>("bill"); Add<CameraFacingComplete>("full");
        Add<CameraFacingManeta>("man").m_Camera = cam;
        Add<ControllingCameraAspectScript>("aspect").contul_camera = cam;
        var t = Add<Transform>("target", 3, 0, 4);
        t.eulerAngles = V(0, 45, 0);
        Add<FollowCharacter>("follow", 0, 50, 0).MainTarget = t;
        Add<Transform>("map_ego", 0, 7, 0);
        Add<miniCameraScript>("mini").MiniMapTarget = t;
        new GameObject("ego"); Add<Transform>("map_layer_1", 0, 2, 0);
        Add<icon_follow>("icon").x_z_follow = t.gameObject;
        var fix = Add<Camera>("Camera_2");
        fix.gameObject.AddComponent<cam_fix>();
        var esc = Ui("esc", typeof(Image), typeof(butt_esc_view)).GetComponent<butt_esc_view>();
        // Followers track the target at (3, 0, 4) in x and z and keep their own heights: follow
        // stays at 50 and map_ego at 7, while the icon sits at 12. The aspect object sits at the
        // camera plus (0, 80, 20).
        E.Run(1);
        Near(F("bill").eulerAngles, V(0, 90, 0));
        Eq(270, F("full").eulerAngles.y);
        Near(F("man").forward, V(10, 5, 0).normalized);
        Near(F("aspect").position, V(10, 85, 20));
        Near(F("follow").position, V(3, 50, 4));
        Eq(45, F("follow").eulerAngles.y);
        Near(F("mini").position, V(3, 0, 4));
        Near(F("map_ego").position, V(3, 7, 4));
        Near(F("icon").position, V(3, 12, 4));
        Assert.Equal(0.5f, fix.rect.width);
        // Each esc press toggles the fixed camera's width from 0.5 to 0, back to 0.5, then to 0.
        foreach (float w in new[] { 0, 0.5f, 0 })
        {
            esc.OnPointerDown(pointer); E.Frame();
            Assert.Equal(w, fix.rect.width);
        }
    }

    [Fact]
    public void IconFollowKeepsNearEgoAndParksALostTarget()
    {
        Add<Transform>("ego", 0, 0, 20); Add<Transform>("map_layer_1", 0, 2, 0);
        var far = Add<Transform>("t2", 5, 0, -100).gameObject;
        Add<icon_follow>("icon_medi").x_z_follow = Add<Transform>("t1", 0, 0, 150).gameObject;
        Add<icon_follow>("icon_heli").x_z_follow = far;
        Add<icon_follow>("icon_enn").x_z_follow = far;
        E.Frame();
        // With the ego at z 20, icon_medi and icon_heli stay within 70 along z (150 gives 90 and
        // −100 gives −50), while icon_enn follows its target exactly.
        Assert.Equal(90, F("icon_medi").position.z);
        Assert.Equal(-50, F("icon_heli").position.z);
        Assert.Equal(-100, F("icon_enn").position.z);
        // Once its target is destroyed, icon_enn is parked at (1000, 12, 1000).
        Object.Destroy(far); E.Run(0.1f);
        Near(F("icon_enn").position, V(1000, 12, 1000));
    }

    [Fact]
    public void AmbientObjectsMoveAndFade()
    {
        Add<elice>("elice"); Add<elice1>("elice1"); Add<elice2>("elice2", 2);
        Add<Oscillator>("osc", 0, 3); Add<Move_second>("move", 0, 1);
        var ps = Add<ParticleSystem>("curent");
        ps.gameObject.AddComponent<random_curent>();
        var ty = Ui("type", typeof(Image), typeof(type)).GetComponent<Image>();
        var ts = Ui("to_scene", typeof(Image), typeof(type_to_scene)).GetComponent<Image>();
        new GameObject("start_level"); new GameObject("new_level");
        var one = Add<manager_onelev_script>("onelev");
        // At 0.25 s the particles are playing and the oscillator has risen from 3 to 4.
        E.Run(0.25f);
        Assert.True(ps.isPlaying);
        Assert.Equal("start_level new_level", one.lev_0.name + " " + one.lev_1.name);
        Eq(4, F("osc").position.y);
        // By one second elice has turned 180, elice1 has turned 24, elice2 has slid from 2 to 1.5
        // and move has risen from 1 to 5.
        E.Run(0.75f);
        Eq(180, F("elice").localEulerAngles.y);
        Eq(24, F("elice1").localEulerAngles.z);
        Eq(1.5f, F("elice2").position.x);
        Eq(5, F("move").position.y);
        // One frame later the particles have stopped and both images are fully transparent, and
        // re_fade restores full alpha within half a second.
        E.Frame();
        Assert.False(ps.isPlaying);
        Eq(0, ty.canvasRenderer.GetAlpha() + ts.canvasRenderer.GetAlpha());
        ts.GetComponent<type_to_scene>().re_fade(); E.Run(0.5f);
        Assert.Equal(1, ts.canvasRenderer.GetAlpha());
    }

    [Fact]
    public void RandomWalkAndNavMeshSources()
    {
        var w = Add<RandomWalk>("walker");
        w.m_Range = 5;
        var agent = w.GetComponent<NavMeshAgent>();
        // The first frame picks a non-zero destination within m_Range 5, which holds on the next
        // frame and changes within two seconds.
        E.Frame();
        Vector3 d = agent.destination;
        Assert.True(d.magnitude <= 5 && d != Vector3.zero);
        E.Frame();
        Assert.True(agent.destination == d);
        E.Run(2);
        Assert.True(agent.destination != d && agent.destination.magnitude <= 5);
        var mf = Add<MeshFilter>("m");
        mf.sharedMesh = new Mesh();
        var ter = Add<Terrain>("ter");
        ter.terrainData = new TerrainData();
        foreach (var g in new[] { new GameObject("e", typeof(MeshFilter)), mf.gameObject, ter.gameObject }) g.AddComponent<NavMeshSourceTag>();
        var list = new List<NavMeshBuildSource> { new NavMeshBuildSource() };
        // Collect replaces the list's old entry. The tag on a MeshFilter without a mesh adds
        // nothing, and the mesh source comes before the terrain source.
        NavMeshSourceTag.Collect(ref list);
        Assert.Equal(2, list.Count);
        Assert.Same(mf.sharedMesh, list[0].sourceObject);
        Assert.Same(ter.terrainData, list[1].sourceObject);
        ter.gameObject.SetActive(false);
        // A deactivated terrain is dropped from the collected sources.
        NavMeshSourceTag.Collect(ref list);
        Assert.Single(list);
    }
}
