using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps a pool of star objects and the stars currently handed out.
/// </summary>
public class StarPoolController : MonoBehaviour
{
    public GameObject m_starPrefab;

    private Pool<StarController> m_starPool;

    private List<StarController> m_movementStars;

    /**
     * Method to load the controller.
     * */
    public void load(ParkourStarGuiController guiController)
    {
        // The pool is built from the prefab under this transform; the gui argument is not stored.
        m_starPool = new Pool<StarController>(m_starPrefab, transform);


        m_movementStars = new List<StarController>();

        m_starPool.resetPool();
    }

    /**
     * Method to reset the configuration of the controller.
     * */
    public void reset()
    {
        // Clears the tracking list before returning every star to the pool.
        m_movementStars.Clear();
        m_starPool.resetPool();
    }

    /**
     * Method to update the controller in a game tick.
     * */
    public void tick()
    {

    }

    /**
     * Method to show a star in a given position.
     * 
     * _position:
     *      position to show the star.
     */
    public void showStar(Vector2 position)
    {
        // The star is taken from the pool, placed, activated and tracked.
        StarController star = m_starPool.getObjectFromPool();
        star.transform.position = position;
        star.gameObject.SetActive(true);
        m_movementStars.Add(star);

    }
}
