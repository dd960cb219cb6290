using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Owns one level's obstacles, background and progress; load must run before tick, show, reset or
/// any progress query.
/// </summary>
public class LevelController : MonoBehaviour
{
    public float m_initSpeed;

    public float m_endSpeed;

    // background controller of the level
    public BackgroundController m_backgroundController;

    // initialization position of level
    public Transform m_initGamePosition;

    // end position of level
    public Transform m_endGamePosition;

    // end camera position
    public Transform m_endCameraPosition;

    // camera controller
    private CameraController m_cameraController;

    // player controller
    private PlayerController m_playerController;

    // list of obstacles
    private List<ObstacleController> m_obstacleList;

    /**
     * _playerController:
     *      player controller instance.
     *      
     * _cameraController:
     *      camera controller instance.
     */
    public void load(PlayerController playerController, CameraController cameraController)
    {
        m_cameraController = cameraController;
        m_playerController = playerController;

        // get camera object
        m_backgroundController.load(m_cameraController.getCamera());

        // The list is rebuilt on every load, so a second load drops the obstacles collected
        // before.
        m_obstacleList = new List<ObstacleController>();

        // initialize obstacles of the level
        Utils.Search.ComponentAndDoAction<ObstacleController>(transform, (obstacle) =>
            {
                // Each obstacle is both kept for tick and reset and loaded here, so its collision
                // actions exist before play starts.
                m_obstacleList.Add(obstacle);
                obstacle.load();
            }, true);
    }

    /**
     * Method to update the controller in a game tick.
     * */
    public void tick()
    {
        // update obstacles states
        foreach (ObstacleController entry in m_obstacleList)
        {
            entry.tick();
        }

        // update camera state
        m_cameraController.tick();

        // update background state
        m_backgroundController.tick();
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }

    public void show()
    {
        // The camera is configured before the player is placed at the start point and the level is
        // activated.
        m_cameraController.configureLevel(m_endCameraPosition.position);
        m_playerController.setPosition(m_initGamePosition.position);
        gameObject.SetActive(true);
    }

    /**
     * Method to reset all controllers of the level.
     * */
    public void reset()
    {
        // reset the background
        m_backgroundController.reset();

        // reset all obstacles
        foreach (ObstacleController entry in m_obstacleList)
        {
            entry.reset();
        }

        // The hit flag is static and shared by every obstacle, so it is cleared here once for the
        // whole level.
        ObstacleController.Hit = false;
    }

    public float getLevelPercentageComplete()
    {
        return 100 * getLevelUnitComplete();
    }

    public float getCurrentSpeed()
    {
        // Speed grows linearly with progress, e.g. init 4, end 8 at half the distance gives 6.
        return Mathf.Lerp(m_initSpeed, m_endSpeed, getLevelUnitComplete());
    }

    /// <summary>
    /// Straight-line distance from the start, divided by start-to-end distance and clamped to 0..1;
    /// if start and end coincide the division is by zero.
    /// </summary>
    private float getLevelUnitComplete()
    {
        // A player 30 units from the start on a 120-unit level gives 0.25, shown as 25 percent.
        return Mathf.Clamp01(Vector3.Distance(m_initGamePosition.position, m_playerController.getPosition()) / Vector3.Distance(m_initGamePosition.position, m_endGamePosition.position));
    }
}
