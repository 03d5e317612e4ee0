/*
 * Builds enemy hierarchies in code and drives them frame by frame through EngineHost, asserting on
 * animator states, public counters, rigidbodies and which objects still exist. Zombie, Dog and
 * Boss assemble the parent and child layout each enemy script is given, and most tests then place
 * tagged trigger boxes or move the ego and count frames until an effect appears. GameTest's
 * constructor resets the engine and the scripts' statics first, so values such as
 * parametrii_ego.my_var_3 hold their first values unless a test sets them.
 */
using UnityEngine;
using Xunit;

public class EnemyTests : GameTest
{
    static void F(int n = 1) { while (n-- > 0) EngineHost.Frame(); }
    static GameObject G(string n) { return GameObject.Find(n); }
    /// <summary>
    /// The second argument is z, so V(0, 1) is one unit ahead along z on the ground plane.
    /// </summary>
    static Vector3 V(float x, float z = 0) { return new Vector3(x, 0, z); }
    static bool Is(GameObject g, string s) { return g.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName(s); }
    /// <summary>
    /// Places a trigger tagged glont_ego at p and runs two frames so the contact is processed
    /// before the caller asserts.
    /// </summary>
    static void Shoot(Vector3 p) { Box("b", p, true, "glont_ego"); F(2); }
    static GameObject In(GameObject g, GameObject p) { Child(g, p); return g; }
    static Rigidbody Bone(GameObject g) { return g.transform.Find("bone").GetComponent<Rigidbody>(); }

    /// <summary>
    /// Adds a mesh child with the given script types and an Animator, and under it a bone whose
    /// Rigidbody starts kinematic, so a false isKinematic later shows the ragdoll was released.
    /// </summary>
    static GameObject Mesh(GameObject parent, params System.Type[] t)
    {
        var m = In(new GameObject("mesh", t), parent);
        m.AddComponent<Animator>();
        In(new GameObject("bone"), m).AddComponent<Rigidbody>().isKinematic = true;
        return m;
    }

    /// <summary>
    /// The zombie is a main body with a Rigidbody at the origin, a mover child holding
    /// enn_pawns_mini_move, a front trigger coll1 one unit ahead with env_contact, a sense trigger
    /// with hit_enn_zombie, and the Mesh; main and mesh_agent are set before any frame runs.
    /// </summary>
    static enn_pawns_mini_move Zombie()
    {
        var main = Box("main", V(0));
        main.AddComponent<Rigidbody>();
        var mover = In(new GameObject("mover"), main);
        In(Box("coll1", V(0, 1), true), mover).AddComponent<env_contact>();
        In(Box("sense", V(0), true), mover).AddComponent<hit_enn_zombie>();
        In(new GameObject("CapsuleAnim"), main);
        var z = mover.AddComponent<enn_pawns_mini_move>();
        z.main = main;
        z.mesh_agent = Mesh(main, typeof(animations_zbb_0), typeof(bones_zb_control));
        return z;
    }

    [Fact]
    public void ZombieWandersTurnsBackOnABumpThenChasesAndAims()
    {
        var cap = Box("Capsule", V(0, 20));
        var wall = Box("wall", V(0, 10));
        var z = Zombie();
        var m = z.mesh_agent;
        F();
        Assert.True(Is(m, "zun_idle_relaxed"));
        F(400);
        Assert.True(Is(m, "zun_walk"));
        Assert.Equal("neutru_walk", z.movings.once);
        Vector3 p = z.transform.position;
        F(120);
        Vector3 f = z.transform.forward;
        Assert.True(Vector3.Distance(p, z.transform.position) > 0.5f);
        // A solid box at coll1's position gives the front sensor a contact; within 120 frames the
        // zombie must face the other way, with a dot of old and new forward below -0.9, and be
        // idle again.
        var rock = Box("rock", z.transform.Find("coll1").position);
        F(120);
        Assert.True(Vector3.Dot(f, z.transform.forward) < -0.9f);
        Assert.True(Is(m, "zun_idle_relaxed"));
        Object.Destroy(rock);
        Object.Destroy(wall);
        // Only once the rock and wall are gone does the test expect zb_r_6 or zb_r_7, then zun_hit
        // within two units of the Capsule 600 frames later.
        F(400);
        Assert.True(Is(m, "zb_r_6") || Is(m, "zb_r_7"));
        F(600);
        Assert.True(Is(m, "zun_hit"));
        Assert.True(Vector3.Distance(z.transform.position, cap.transform.position) <= 2);
    }

    [Fact]
    public void ZombieNeedsTwoBulletsThenRagdollsAndGoes()
    {
        new GameObject("Capsule");
        var z = Zombie();
        var main = z.main;
        F();
        Shoot(V(0));
        Assert.Equal(0, z.inert);
        Shoot(V(0));
        Assert.Equal(1, z.inert);
        Assert.False(z.mesh_agent.GetComponent<Animator>().enabled);
        Assert.False(Bone(z.mesh_agent).isKinematic);
        Assert.True(main.GetComponent<Rigidbody>().isKinematic && main.GetComponent<Collider>().isTrigger);
        // Counting from the end of the second Shoot, main still exists after 296 frames and is
        // destroyed within the next four.
        F(296);
        Assert.True(main);
        F(4);
        Assert.False(main);
    }

    static GameObject Ego()
    {
        parametrii_ego.my_var_3 = 100;
        new GameObject("SenseB", typeof(Trg));
        return new GameObject("ego", typeof(AudioSource), typeof(sunete_walk_reload), typeof(orientare_0));
    }

    /// <summary>
    /// The jaw carries arma_dog pointing back at the dog but no collider of its own; the hit
    /// trigger at the origin holds hit_enn_dog with its particle and mesh objects.
    /// </summary>
    static hit_enn_dog Dog()
    {
        var d = new GameObject("dog");
        d.AddComponent<zbb_dog>().myT = new Texture();
        var h = In(Box("hit", V(0), true), d).AddComponent<hit_enn_dog>();
        h.particle4 = new GameObject("p");
        h.mesh_animated = In(new GameObject("m"), d);
        In(new GameObject("jaw"), d).AddComponent<arma_dog>().corpul_parinte = d;
        return h;
    }

    [Fact]
    public void DogRunsBitesDrainsHealthAndDiesIntoASinkingRagdoll()
    {
        var o = Ego().GetComponent<orientare_0>();
        new GameObject("Capsule").transform.position = V(0, 10);
        var h = Dog();
        var d = h.transform.parent.gameObject;
        var z = d.GetComponent<zbb_dog>();
        F();
        Assert.Equal("alearga", z.movement);
        F(90);
        Assert.Equal("loveste", z.movement);
        Assert.Equal(1, o.muscat);
        Assert.True(parametrii_ego.my_var_3 < 100);
        // One bullet at the dog kills it by the next frame: the mesh is destroyed and a tth clone
        // appears whose ego_mesh renderer uses the dog's texture.
        Box("b", d.transform.position, true, "glont_ego");
        F();
        Assert.False(h.mesh_animated);
        var r = G("tth(Clone)");
        Assert.Same(z.myT, r.transform.Find("ego_mesh").GetComponent<Renderer>().material.mainTexture);
        var b = r.GetComponentsInChildren<Rigidbody>()[0].transform;
        float y = b.position.y;
        // After death the ragdoll bone holds still and muscat returns to 0 over 298 frames, the
        // bone starts sinking on the next, and the clone and dog are both destroyed 100 frames
        // after that.
        F(298);
        Assert.Equal(0, o.muscat);
        Assert.Equal(y, b.position.y);
        F();
        Assert.True(b.position.y < y);
        F(99);
        Assert.True(r && d);
        F();
        Assert.False(r || d);
    }

    [Fact]
    public void DogCountsOnlyItsFirstHitAndTheRagdollPrefabKeepsItsJoints()
    {
        Ego();
        new GameObject("Capsule").transform.position = V(0, 1);
        Dog();
        F();
        Shoot(V(0));
        var s = Box("s", V(0), true, "sword");
        F();
        Assert.Equal("sword", s.tag);
        Assert.Empty(G("tth(Clone)").GetComponentsInChildren<CharacterJoint>());
        Assert.Equal(2, ((GameObject)Resources.Load("tth", typeof(GameObject))).GetComponentsInChildren<CharacterJoint>().Length);
    }

    /// <summary>
    /// The ego starts at x = 9, clear of the arma trigger at x = 5, and the first frame runs here
    /// so the scripts have started before the test acts.
    /// </summary>
    static hit_enn_boss Boss()
    {
        Box("ego", V(9), false, "ego");
        new GameObject("Capsule").transform.position = V(0, 1);
        var b = new GameObject("boss", typeof(zbb_boss));
        In(Box("arma", V(5), true), b).AddComponent<arma_boss>().corpul_parinte = b;
        var h = In(Box("bsense", V(0), true), b).AddComponent<hit_enn_boss>();
        h.mesh_animated = Mesh(b, typeof(bones_bs_control));
        h.to_hit = new GameObject("th", typeof(Rigidbody));
        F();
        return h;
    }

    /// <summary>
    /// Two frames on arma and one off make each call a fresh contact, so consecutive calls count
    /// separately.
    /// </summary>
    static void Touch()
    {
        var e = G("ego").transform;
        e.position = V(5);
        F(2);
        e.position = V(9);
        F();
    }

    [Fact]
    public void BossBitesTenATouchPausesAtZeroAndFallsToFiveBullets()
    {
        parametrii_ego.my_var_3 = 15;
        var h = Boss();
        Touch();
        Assert.Equal(5, parametrii_ego.my_var_3);
        Touch();
        Assert.Equal(0, parametrii_ego.my_var_3);
        Assert.Equal(1, orientare_0.pauza);
        // With once set to 1, four bullets leave inert at 0 and the fifth sets it; three frames
        // later to_hit moves at (0, 120, 120), the boss script is destroyed, and a touch no longer
        // costs health.
        h.once = 1;
        for (int i = 0; i < 4; i++) Shoot(V(0));
        Assert.Equal(0, h.inert);
        Shoot(V(0));
        // a destroyed bullet sends no OnTriggerExit
        Assert.Equal((1, 1), (h.inert, h.once));
        F(3);
        Assert.Equal(new Vector3(0, 120, 120), h.to_hit.GetComponent<Rigidbody>().velocity);
        Assert.False(h);
        parametrii_ego.my_var_3 = 50;
        Touch();
        Assert.Equal(50, parametrii_ego.my_var_3);
    }

    [Fact]
    public void BossSpendsItsOnePauseEvenWhenItFindsTheGamePaused()
    {
        parametrii_ego.my_var_3 = 10;
        orientare_0.pauza = 2;
        Boss();
        Touch();
        Assert.Equal(2, orientare_0.pauza);
        orientare_0.pauza = 0;
        Touch();
        Assert.Equal(0, orientare_0.pauza);
    }

    [Fact]
    public void SoldierAimsInRangeAndOneBulletRagdollsIt()
    {
        var cap = new GameObject("Capsule");
        cap.transform.position = V(0, 30);
        var c = new GameObject("civil");
        var e = c.AddComponent<enn_civil>();
        var m = e.mesh_agent = Mesh(c, typeof(animations_enn_0), typeof(bones_en_control));
        var h = In(Box("sense", V(0), true), c).AddComponent<hit_enn_soldier>();
        h.mesh_animated = m;
        h.to_hit = new GameObject("th", typeof(Rigidbody));
        F();
        Assert.True(Is(m, "gun_idle_relaxed"));
        cap.transform.position = V(0, 10);
        F();
        Assert.True(Is(m, "gun_aim"));
        Shoot(V(0));
        Assert.False(m.GetComponent<Animator>().enabled || Bone(m).isKinematic);
        // Three frames after the hit, to_hit rises at 200 and hit_enn_soldier is destroyed; moving
        // the Capsule sideways then leaves the body facing Vector3.forward.
        F(3);
        Assert.Equal(200, h.to_hit.GetComponent<Rigidbody>().velocity.y);
        Assert.False(h);
        cap.transform.position = V(10);
        F();
        Assert.Equal(Vector3.forward, c.transform.forward);
    }

    [Fact]
    public void PawnBleedsOnceForEachContactWithTheEgo()
    {
        Box("arma", V(0), true).AddComponent<arma_pawns>().stars = new GameObject("burst", typeof(ParticleSystem)).GetComponent<ParticleSystem>();
        var e = Box("ego", V(0), false, "ego");
        F(2);
        Assert.True(G("burst(Clone)"));
        F(120);
        Assert.False(G("burst(Clone)"));
        e.transform.position = V(5);
        F();
        e.transform.position = V(0);
        F(2);
        Assert.True(G("burst(Clone)"));
    }

    [Fact]
    public void DestructiblesBreakIntoSmokeAndDebris()
    {
        var g = Box("gard_destruct", V(5));
        g.AddComponent<explozieLaImpact>();
        var p = Box("pod", V(0, 5));
        In(Box("pas", V(0, 5), true), p).AddComponent<explozieLaPas>();
        var q = Box("pod2", V(5, 5));
        In(Box("pas2", V(5, 5), true), q).AddComponent<explozieLaPod>();
        var sup = new GameObject("sup");
        var t = Box("cut", V(-5), true);
        t.AddComponent<explozieLaTaiere>().support = sup;
        Box("s", V(5), true, "sword_2");
        Box("s", V(-5), true, "sword_2");
        Box("schela_mare", V(0, 5));
        Box("ego", V(5, 5), false, "ego_proxi");
        F();
        // At setup the three positions sum to (10, 0, 10); after one frame the sum must be zero,
        // with death smoke at height 1.5, trigger debris, and the cut box and its support
        // destroyed.
        Assert.True(g.transform.position + p.transform.position + q.transform.position == Vector3.zero);
        Assert.Equal(1.5f, G("death_smoke(Clone)").transform.position.y);
        Assert.True(G("bucati(Clone)").transform.Find("piece").GetComponent<Collider>().isTrigger);
        Assert.False(t || sup);
        // The two bridges are destroyed within 150 frames, leaving a pod_broke clone that is
        // itself gone 60 frames later.
        F(150);
        Assert.False(p || q);
        Assert.True(G("pod_broke(Clone)"));
        F(60);
        Assert.False(G("pod_broke(Clone)"));
    }
}
