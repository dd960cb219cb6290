using System;
using UnityEngine;

/// <summary>
/// Base for level obstacles: subclasses fill one or both actions, and only contacts with the player
/// tag run them.
/// </summary>
public class ObstacleController : MonoBehaviour
{
    public static string PLAYER_TAG = "Player";

    /// <summary>
    /// Static, so one hit on any obstacle blocks crash handling in every obstacle until the level
    /// reset clears it.
    /// </summary>
    public static bool Hit;

    protected Action<Collider2D> m_endTriggerEnterAction;

    protected Action<Collider2D> m_endCollisionAction;

    // Use this for initialization
    void Awake()
    {
    }

    /**
     * Method to load the controller.
     * */
    public virtual void load()
    {
    }

    public virtual void reset()
    {
    }

    public virtual void tick()
    {
    }

    /**
     * Method to notify a collision of the object.
     * */
    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.collider.CompareTag(PLAYER_TAG))
        {
            if (m_endCollisionAction != null)
            {
                // The action receives this obstacle's own collider, not the player's.
                m_endCollisionAction(collider2D);
            }
        }
    }

    /**
     * Method to notify a trigger enter in the object.
     * */
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag(PLAYER_TAG))
        {
            if (m_endTriggerEnterAction != null)
            {
                m_endTriggerEnterAction(collider2D);
            }
        }
    }
}
