/*
 * A collectible star. On entry its collider is disabled, the player is notified and the move
 * animation plays; notifyAnimationEnd then hides the object, and reset brings it back.
 */
using UnityEngine;

public class StarController : ObstacleController
{
    public static string STARMOVE_TRIGGER = "move";

    public Animator m_animator;

    // Use this for initialization
    void Start()
    {
        m_endTriggerEnterAction = (colliderObj) =>
            {
                // The collider is disabled first so that the star counts only once.
                collider2D.enabled = false;
                PlayerController.instance.notifyCollision(colliderObj);
                m_animator.SetTrigger(STARMOVE_TRIGGER);
            };
    }

    public override void reset()
    {
        collider2D.enabled = true;
        gameObject.SetActive(true);
    }

    public void notifyAnimationEnd()
    {
        gameObject.SetActive(false);
    }
}
