/*
 * Uses the same request-word scheme on once, but plays different clip names with mostly longer
 * 0.8-second fades. The run clip is chosen per object at Start, so each instance keeps the same
 * run variant for its whole life. A request is consumed when it is read: once is overwritten with
 * a "neutru_" word, so the fade is not restarted on later frames.
 */
using UnityEngine;

public class animations_zbb_0 : MonoBehaviour {
    public string once;

    Animator animator_up;
    Animator animator_down;
    public Animator animator;
    public int run_random;

    void Start () {
        once = "neutru";
        animator = GetComponent<Animator>();
        // With integer arguments the upper bound is excluded, so run_random is 6 or 7.
        run_random = Random.Range(6, 8);
    }

    public void idle () {
        if(once == "idle") {
            animator.CrossFadeInFixedTime("zun_idle_relaxed", 0.8f);
            once = "neutru_idle";
        }
    }

    public void walk () {
        if(once == "walk") {
            animator.CrossFadeInFixedTime("zun_walk", 0.8f);
            once = "neutru_walk";
        }
    }

    public void run () {
        if(once == "run")
        {
            // The state name is built from the stored number; for example, run_random 7 gives
            // "zb_r_7".
            animator.CrossFadeInFixedTime("zb_r_" + run_random, 0.8f);
            once = "neutru_run";
        }
    }


    public void back () {
        if(once == "back")
        {
            once = "neutru_back";
        }
    }

    public void aim () {
        if(once == "aim")
        {
            // An aim request plays the hit clip, with a quicker 0.3-second blend than the other
            // states use.
            animator.CrossFadeInFixedTime("zun_hit", 0.3f);
            once = "neutru_aim";
        }
    }

    public void alert () {
        if(once == "alert")
        {
            animator.CrossFadeInFixedTime("zun_idle_alert", 0.8f);
            once = "neutru_alert";
        }
    }

    /// <summary>
    /// Each method consumes its own request word, so no more than one of these checks matches in a
    /// single frame.
    /// </summary>
    void Update () {
        idle();
        walk();
        run();
        back();
        aim();
        alert();
    }
}
