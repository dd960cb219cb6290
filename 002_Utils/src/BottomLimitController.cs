/*
 * Reports a no-jump crash when the player enters this trigger, only once per reset, through the
 * static Hit flag that all obstacles share.
 */
using UnityEngine;

public class BottomLimitController : ObstacleController
{
    /**
     * Method to initialize the controller.
     * */
    public override void load()
    {
        m_endTriggerEnterAction = (colliderObj) =>
            {
                if (!Hit)
                {
                    Hit = true;
                    PlayerController.instance.notifyNoJumpCrash();
                }
            };
    }
}
