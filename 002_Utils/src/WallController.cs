using UnityEngine;

public class WallController : ObstacleController
{
    /**
     * Method to initialize the controller.
     * */
    public override void load()
    {
        // Walls report on physical collision and only when no other obstacle has hit already.
        m_endCollisionAction = (collider) =>
            {
                if (!Hit)
                {
                    Hit = true;
                    PlayerController.instance.notifyCollision(collider);
                }
            };
    }

    /**
     * Method to reset the configuration of the controller.
     * */
    public override void reset()
    {
        // Kept disabled until the wall becomes visible, unless it is on screen already.
        collider2D.enabled = GetComponentInChildren<Renderer>().isVisible;
    }

    private void OnBecameVisible()
    {
        collider2D.enabled = true;
    }

    private void OnBecameInvisible()
    {
        collider2D.enabled = false;
    }
}
