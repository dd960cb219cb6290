using UnityEngine;

public class BounceRopeController : ObstacleController
{
    public static string BOUNCE_TRIGGER = "Bounce";

    public Animator m_animator;

    public SpriteRenderer m_sprite;

    public Sprite m_initSprite;

    /**
     * Method to initialize the controller.
     * */
    public override void load()
    {
        m_endTriggerEnterAction = (collider) =>
            {
                // The bounce fires only while the player is falling, a negative vertical speed;
                // rising through the rope does nothing.
                if (PlayerController.instance.getSpeed().y < 0)
                {
                    m_animator.SetTrigger(BOUNCE_TRIGGER);
                    PlayerController.instance.notifyCollision(collider);
                }
            };
    }

    /**
     * Method to reset the configuration of the controller.
     * */
    public override void reset()
    {
        // Restores the starting sprite, which the bounce animation may have changed.
        m_sprite.sprite = m_initSprite;
    }

    /**
     * Method to notify wheter the object is visible.
     * */
    private void OnBecameVisible()
    {
        // The collider is live only while the rope is on screen.
        collider2D.enabled = true;
    }

    /**
     * Method to notify wheter the object is not visible.
     * */
    private void OnBecameInvisible()
    {
        collider2D.enabled = false;
    }
}
