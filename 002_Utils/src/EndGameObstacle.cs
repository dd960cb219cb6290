/*
 * Sends the player's entry into this trigger on to the player controller, passing this obstacle's
 * own collider.
 */
using UnityEngine;

public class EndGameObstacle : ObstacleController
{
    // Use this for initialization
    void Start()
    {
        m_endTriggerEnterAction = (colliderObj) =>
            {
                PlayerController.instance.notifyCollision(colliderObj);
            };
    }
}
