using UnityEngine;

public class PipeController : ObstacleController
{
    // Use this for initialization
    void Start()
    {
        // Set in Start, not load, so it exists once Unity has called Start.
        m_endTriggerEnterAction = (colliderObj) =>
            {
                if (!Hit)
                {
                    Hit = true;
                    // Disabling the collider keeps one pipe from reporting more than once.
                    collider2D.enabled = false;
                    PlayerController.instance.notifyObjectCrash();
                }
            };
    }

    /**
     * Method to reset the configuration of the controller.
     * */
    public override void reset()
    {
        collider2D.enabled = true;
    }
}
