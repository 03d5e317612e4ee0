/*
 * Plays animation cross-fades on request, driven by the string in once. When once holds a request
 * word such as "walk", Update's checks find the matching method, which starts a cross-fade on the
 * Animator and then overwrites once with a "neutru_" word. Overwriting once means each request
 * plays a single time rather than restarting the fade every frame. Start must run before any
 * request, since it fetches the Animator on the same GameObject.
 */
using UnityEngine;

public class animations_enn_0 : MonoBehaviour {
    /// <summary>
    /// Only the six exact request words start a fade; "neutru" and every "neutru_" value leave the
    /// Animator alone.
    /// </summary>
    public string once;

    Animator animator_up;
    Animator animator_down;
    public Animator animator;

    void Start () {
        once = "neutru";
        animator = GetComponent<Animator>();
    }

    public void idle () {
        if(once == "idle") {
            // The duration is in seconds, so the blend takes 0.3 s whatever the clip's length.
            animator.CrossFadeInFixedTime("gun_idle_relaxed", 0.3f);
            once = "neutru_idle";
        }
    }

    public void walk () {
        if(once == "walk") {
            animator.CrossFadeInFixedTime("gun_walk", 0.2f);
            once = "neutru_walk";
        }
    }

    public void run () {
        if(once == "run")
        {
            animator.CrossFadeInFixedTime("gun_run", 0.2f);
            once = "neutru_run";
        }
    }


    public void back () {
        if(once == "back")
        {
            animator.CrossFadeInFixedTime("gun_back", 0.3f);
            once = "neutru_back";
        }
    }

    public void aim () {
        if(once == "aim")
        {
            animator.CrossFadeInFixedTime("gun_aim", 0.3f);
            once = "neutru_aim";
        }
    }

    public void alert () {
        if(once == "alert")
        {
            animator.CrossFadeInFixedTime("gun_idle_alert", 0.3f);
            once = "neutru_alert";
        }
    }

    /// <summary>
    /// At most one method fires per frame, because each one that matches changes once so the later
    /// checks fail.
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
