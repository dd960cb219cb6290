using UnityEngine;

public class EdgeObstacleController : ObstacleController
{
    public Vector2 m_limitPoint;

    public Vector2 m_edgeStarPoint;

    private bool m_firstContact;

    /**
     * Method to initialize the controller.
     * */
    public override void load()
    {
        // Uses a physical collision rather than a trigger, and reacts only once per reset.
        m_endCollisionAction = (collider) =>
            {
                if (!m_firstContact && !Hit)
                {
                    // If the player's right edge is still left of the limit point, the player hit
                    // the wall face, which counts as a crash.
                    if (PlayerController.instance.getPosition().x + PlayerController.instance.getColliderCenter().x + (PlayerController.instance.getColliderSize().x / 2) < transform.position.x + m_limitPoint.x)
                    {
                        PlayerController.instance.notifyWallCrash();
                        Hit = true;
                    }
                    else if (PlayerController.instance.getPosition().y + PlayerController.instance.getColliderCenter().y - (PlayerController.instance.getColliderSize().y / 2) >= transform.position.y + m_edgeStarPoint.y)
                    {
                        // The star is won only if the player's right edge is also still left of
                        // the star point, a close landing at the edge.
                        if (PlayerController.instance.getPosition().x + PlayerController.instance.getColliderCenter().x + (PlayerController.instance.getColliderSize().x / 2) < transform.position.x + m_edgeStarPoint.x)
                        {
                            PlayerController.instance.notifyWinEdgeStar();
                        }
                    }
                    // Set after any first contact, winning or not, so later contacts are ignored
                    // until reset.
                    m_firstContact = true;
                }
            };
    }

    /**
     * Method to restart the controller configuration.
     * */
    public override void reset()
    {
        m_firstContact = false;
        // Stays enabled only while the obstacle is on screen; otherwise it waits until the
        // obstacle becomes visible again.
        collider2D.enabled = GetComponentInChildren<Renderer>().isVisible;
    }

    /**
     * Method to draw gizmo in the scene.
     * */
    void OnDrawGizmos()
    {
        Gizmos.color = Color.cyan;
        Gizmos.DrawWireSphere((Vector3) m_edgeStarPoint + transform.position, 0.01f);
        Gizmos.DrawWireSphere((Vector3) m_limitPoint + transform.position, 0.01f);
    }

    /**
     * Method to notify wheter the object is visible.
     * */
    private void OnBecameVisible()
    {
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
