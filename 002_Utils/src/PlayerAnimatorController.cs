/*
 * Fires player animation triggers on a main animator and on separate crash and star animators.
 * After an object crash, Update waits until the player's vertical speed is zero, which plays the
 * field crash, or until a one-second timer runs out. In either case it then reports a lost game.
 * reset leaves active only the children named StarCloseShave and WallCrash.
 */
using UnityEngine;

public class PlayerAnimatorController : MonoBehaviour
{
    public static string INIT_TRIGGER = "Init";

    public static string RUN_TRIGGER = "Run";

    public static string JUMP1_TRIGGER = "Jump1";
    public static string JUMP2_TRIGGER = "Jump2";
    public static string JUMP3_TRIGGER = "Jump3";
    public static string JUMP4_TRIGGER = "Jump4";

    public static string SUMMERSAULT_TRIGGER = "SummerSault"; 

    public static string DASH1_TRIGGER = "Dash1";
    public static string DASH2_TRIGGER = "Dash2";

    public static string VICTORY_TRIGGER = "Victory";

    public static string RESET_TRIGGER = "Reset";

    public static string CLOSESHAVESTAR_TRIGGER = "StarCloseShave";

    public static string WALLCRASH_TRIGGER = "WallCrash";

    public static string OBJECTCRASH_TRIGGER = "ObjectCrash";

    public static string FIELDCRASH_TRIGGER = "FieldCrash";

    public static string NOJUMPCRASH_TRIGGER = "NoJumpCrash";

    public Animator m_animator;

    public Animator m_starCloseShaveAnimator;

    public Animator m_wallCrashAnimator;

    public Animator m_objectCrashAnimator;

    public Animator m_noJumpCrashAnimator;


    /// <summary>
    /// This flag and the timer below are set by showObjectCrashAnimation and consumed by Update.
    /// </summary>
    public bool m_objectCrash;

    public float m_objectCrashTimer;

    // Update is called once per frame
    void Update () 
    {
        if (m_objectCrash)
        {
            // An exact zero vertical speed is treated as landing, so the field crash plays before
            // the loss is reported.
            if (PlayerController.instance.getSpeed().y == 0)
            {
                m_objectCrashAnimator.SetTrigger(FIELDCRASH_TRIGGER);
                m_objectCrash = false;
                PlayerController.instance.notifyEndGame(false);
            }
            else if (m_objectCrashTimer <= 0)
            {
                m_objectCrash = false;
                PlayerController.instance.notifyEndGame(false);
            }
            else
            {
                m_objectCrashTimer -= Time.deltaTime;
            }
        }
    }

    public void reset()
    {

        // Other children, such as the object crash and no-jump crash animators activated by the
        // show methods, are deactivated here.
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(transform.GetChild(i).name.Equals("StarCloseShave") || transform.GetChild(i).name.Equals("WallCrash"));
        }

        m_objectCrash = false;
        m_animator.SetTrigger(INIT_TRIGGER);
    }

    public void run()
    {
        m_animator.SetTrigger(RUN_TRIGGER);
    }

    public void jump()
    {   int random = Random.Range(0, 4);

        switch (random)
        {
            case 0:
                m_animator.SetTrigger(JUMP1_TRIGGER);
                break;
            case 1:
                m_animator.SetTrigger(JUMP2_TRIGGER);
                break;
            case 2:
                m_animator.SetTrigger(JUMP3_TRIGGER);
                break;
            case 3:
                m_animator.SetTrigger(JUMP4_TRIGGER);
                break;
        }
    }

    public void doubleJump()
    {
        m_animator.SetTrigger(SUMMERSAULT_TRIGGER);
    }

    public void dash()
    {
        // The value is 0 or 1, so each of the two dash triggers is chosen equally often.
        int random = Random.Range(0, 2);

        switch (random)
        {
            case 0:
                m_animator.SetTrigger(DASH1_TRIGGER);
                break;
            case 1:
                m_animator.SetTrigger(DASH2_TRIGGER);
                break;
        }
    }

    public void victory()
    {
        m_animator.SetTrigger(VICTORY_TRIGGER);
    }

    public void hide()
    {
        m_animator.SetTrigger(RESET_TRIGGER);
    }

    public void showCloseShaveStar()
    {
        // The player is notified before the star animation is triggered.
        PlayerController.instance.notifyEndWinEdgeStarAnimation();
        m_starCloseShaveAnimator.SetTrigger(CLOSESHAVESTAR_TRIGGER);
    }

    public void showWallCrashAnimation()
    {
        // Configure others animations to initial state.
        m_animator.SetTrigger(RESET_TRIGGER);

        // Show crash configuration.
        m_wallCrashAnimator.SetTrigger(WALLCRASH_TRIGGER);

    }

    public void showObjectCrashAnimation()
    {
        // Configure others animations to initial state.
        m_animator.SetTrigger(RESET_TRIGGER);

        // Show crash configuration.
        m_objectCrashAnimator.gameObject.SetActive(true);

        // Animate the object.
        m_objectCrashAnimator.SetTrigger(OBJECTCRASH_TRIGGER);

        // This gives the player one second to land before the loss is reported anyway.
        m_objectCrashTimer = 1;

        m_objectCrash = true;
    }

    public void showNoJumpAnimation()
    {
        // Configure others animations to initial state.
        m_animator.SetTrigger(RESET_TRIGGER);

        // Show no jump animation.
        m_noJumpCrashAnimator.gameObject.SetActive(true);
        m_noJumpCrashAnimator.SetTrigger(NOJUMPCRASH_TRIGGER);

    }

}
