/*
 * Moves this obstacle along its local x axis at speed units per second while it is on screen. It
 * reports a pidgeon crash on the first player contact, and reset returns it to the spot captured
 * in load.
 */
using UnityEngine;

public class PidgeonController : ObstacleController
{
    public float speed;

    private Vector3 m_initPosition;

    private bool m_movement;

    /**
     * Method to initialize the controller.
     * */
    public override void load()
    {
        m_movement = false;
        // This position is captured only once, so every reset returns the obstacle here.
        m_initPosition = transform.position;
        m_endTriggerEnterAction = (colliderObj) =>
            {
                if (!Hit)
                {
                    Hit = true;
                    // Disabling the collider stops further triggers, and m_movement set to false
                    // stops its flight.
                    collider2D.enabled = false;
                    PlayerController.instance.notifyPidgeonCrash();
                    m_movement = false;
                }
            };
    }

    /**
     * Method to update the object in a game tick.
     * */
    public override void tick()
    {
        if (m_movement)
        {
            // The movement is frame-rate independent. For example, a speed of 2 moves the obstacle
            // 2 units per second.
            transform.Translate(speed * Time.deltaTime, 0, 0);
       }
    }

    public override void reset()
    {
        transform.position = m_initPosition;
        collider2D.enabled = true;
        m_movement = false;
    }


    private void OnBecameVisible()
    {
        m_movement = true;
        collider2D.enabled = true;
    }

    private void OnBecameInvisible()
    {
        m_movement = false;
        collider2D.enabled = false;
    }
}
