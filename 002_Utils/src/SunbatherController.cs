/*
 * An obstacle that is startled once when the player passes its x position, playing a sound, and
 * that catches the player on trigger contact. reset re-arms both behaviors and restores the
 * animator.
 */
using UnityEngine;

public class SunbatherController : ObstacleController
{
    public static string CATCH_TRIGGER = "Catch";
    public static string STARTLED_TRIGGER = "Startled";
    public static string RESET_TRIGGER = "Reset";


    public Animator m_animator;

    public AudioClip m_upsetSound;

    private bool m_detectPlayerPosition;

    private bool m_catched;


    /**
     * Method to initialize the controller.
     * */
    public override void load()
    {
        m_endTriggerEnterAction = (colliderObj) =>
            {
                // Hit is shared by all obstacles, so only the first obstacle struck counts until
                // the level resets it.
                if (!Hit)
                {
                    Hit = true;
                    // m_catched stops tick from playing the startled reaction after a catch.
                    m_catched = true;
                    m_animator.SetTrigger(CATCH_TRIGGER);
                    PlayerController.instance.notifyCollision(colliderObj);
                }
            };
    }

    /**
     * Method to update the object in a game tick.
     * */
    public override void tick()
    {
        if (!m_catched)
        {
            if (m_detectPlayerPosition)
            {
                // The check is against this object's world x. Clearing m_detectPlayerPosition
                // makes the reaction and its sound happen only once per reset.
                if (PlayerController.instance.getPosition().x > transform.position.x)
                {
                    m_detectPlayerPosition = false;
                    m_animator.SetTrigger(STARTLED_TRIGGER);
                    SoundController.instance.play(m_upsetSound, 1);
                }
            }
        }
    }

    /**
     * Method to reset the configuration of the controller.
     * */
    public override void reset()
    {
        // Detection is re-armed here, so a new run can startle the obstacle again.
        m_detectPlayerPosition = true;
        m_catched = false;
        m_animator.SetTrigger(RESET_TRIGGER);
    }
}
