/*
 * Turns raw Unity touches into per-frame gesture state: press, move and release flags for the
 * first touch, a tap counter for single and double taps, and four swipe directions. Each Update
 * clears the one-frame flags and the swipe list, then walks every touch, keeping start time, start
 * position and latest position in three parallel lists indexed by the touch's position in
 * Input.touches. Releases feed the tap counter and detectSwipe, whose results other scripts read
 * through the query methods in the same frame. The consuming queries remove a gesture so a later
 * reader no longer sees it. reset clears the lists and flags but leaves the tap counter and its
 * window.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class InputController : MonoBehaviour 
{
	//==================================================
    public Camera	m_camera;	
	/// <summary>
	/// Length in seconds of the tap window opened by a release when no window is running; further
	/// releases inside it add to the tap count.
	/// </summary>
	public float 	m_tapsTimeGap;
	//==================================================
	//==================================================
	public float 	m_minSwipeDist           = 0.3f;
	/// <summary>
	/// A release later than this many seconds after its touch began yields no swipe.
	/// </summary>
	public float 	m_maxSwipeTime           = 0.5f;
	/// <summary>
	/// Weight on the cross axis in the swipe test: with 0.5 a vertical swipe only needs its
	/// vertical offset to exceed half the horizontal one.
	/// </summary>
	public float	m_minSwipeAxisDifferenceFactor = 0.5f;
    //==================================================
    //==================================================
    private float		m_tapsTimeWindow;
	//==================================================
    //==================================================
	private Touch m_currentTouch;
	//==================================================
	//==================================================
    private List<float>   	m_initTouchTimes;
	//==================================================
	
    //==================================================
    public enum SwipeTypes
    {
        UP,
        DOWN,
        LEFT,
        RIGHT,
    }	
	//==================================================
    //==================================================
    private List<SwipeTypes> m_swipes;
    /// <summary>
    /// True from the first touch's Began until its release, unlike the three one-frame flags below.
    /// </summary>
    private bool 			 m_touching;
    //==================================================
    //==================================================
    private List<Vector3>  m_currentScreenTouchPosition;
    private List<Vector3>  m_initScreenTouchPosition;
	private Vector3		   m_currentDistance;
    //==================================================
	//==================================================
	private int 	m_tapCount;
	//==================================================
    //==================================================
    private bool 	m_touchDown;
    private bool 	m_touchMove;
	private bool 	m_touchUp;
    //==================================================

    //==================================================
    private void Awake()
    {
        Input.multiTouchEnabled       = true;
        m_initTouchTimes              = new List<float>();
        m_initScreenTouchPosition     = new List<Vector3>();
        m_currentScreenTouchPosition  = new List<Vector3>();
        m_swipes                      = new List<SwipeTypes>();
    }
    //==================================================
	
    //==================================================
    public void configure(Camera camera)
    {
        m_camera = camera;
    }
    //==================================================

    //==================================================
	public void reset()
	{
		// The tap count and tap window are left as they are, so a pending single or double tap
		// survives a reset.
		m_initTouchTimes.Clear();
		m_initScreenTouchPosition.Clear();
		m_currentScreenTouchPosition.Clear();
		m_swipes.Clear();
		m_touching           = false;
		m_touchDown          = false;
		m_touchMove          = false;
		m_touchUp            = false;
		m_currentDistance    = Vector3.zero;
	}
    //==================================================

    //==================================================
    private void Update()
    {
		// Once the window has run out the count is cleared, so a finished single or double tap
		// stays readable only from the Update that ends the window until the following Update.
		if(m_tapsTimeWindow > 0)
		{
			m_tapsTimeWindow -= Time.deltaTime;
		}
		else
		{
			m_tapCount = 0;
		}

        // Swipes exist only in the frame of the release that produced them, whether or not they
        // were consumed.
        m_swipes.Clear();

        m_touchDown = false;
        m_touchMove = false;
		m_touchUp = false;

		if(Input.touchCount > 0)
        {
            for (int i=0; i<Input.touchCount; i++)
            {
				m_currentTouch = Input.GetTouch(i);

				// A finger that began before reset has no entry, so it is ignored until it lifts.
				if(m_currentTouch.phase != TouchPhase.Began && m_currentScreenTouchPosition.Count <= i)
				{
					continue;
				}

				// Only index 0 drives the touch flags and the tap count; other indices only feed
				// swipe detection.
				if(m_currentTouch.phase == TouchPhase.Began)
				{
					if(i == 0)
					{
						m_touching = true;
						m_touchDown = true;
                        m_touchMove = false;
						m_touchUp = false;
					}

                    // Entries are appended when this index is past the end of the lists and
                    // overwritten otherwise, so the lists keep their size after fingers lift.
                    if(m_currentScreenTouchPosition.Count <= i)
                    {
                        m_initTouchTimes.Add(Time.time);
                        m_currentScreenTouchPosition.Add(m_currentTouch.position);
                        m_initScreenTouchPosition.Add(m_currentTouch.position);
                    }
                    else
                    {
                        m_initTouchTimes[i] = Time.time;
                        m_currentScreenTouchPosition[i] = m_currentTouch.position;
                        m_initScreenTouchPosition[i] = m_currentTouch.position;
                    }
                }
                else
                {
					if(m_currentTouch.phase == TouchPhase.Moved)
					{
                        m_currentScreenTouchPosition[i] = m_currentTouch.position;      

						if(i == 0)
						{
							m_touchDown = false;
                            m_touchMove = true;
							m_touchUp = false;
						}
					}
					else
					{
						// Canceled counts as a release, so it also adds a tap and can produce a
						// swipe.
						if(m_currentTouch.phase == TouchPhase.Ended ||
						   m_currentTouch.phase == TouchPhase.Canceled)
						{
							if(i == 0)
							{
								// Any release of the first touch counts as a tap, however long it
								// lasted or far it moved. Example with a 0.3 s gap: a release at 0
								// s sets count 1 and window 0.3; a release at 0.2 s makes count 2;
								// when the window runs out doubleTap returns true. A third release
								// inside the window gives 3, which neither query accepts.
								if(m_tapsTimeWindow > 0)
								{
									m_tapCount++;
								}
								else
								{
									// Only the first release opens the window; later releases do
									// not extend it.
									m_tapCount = 1;
									m_tapsTimeWindow = m_tapsTimeGap;
								}

								m_touching = false;
								m_touchDown = false;
								m_touchMove = false;
								m_touchUp = true;
							}
							detectSwipe(i);
						}
					}
				}
            }
        }
        else
        {
            if(m_swipes.Count > 0)
            {
                m_swipes.Clear();
            }
        }
    }
    //==================================================

    //==================================================
    public bool touching()
    {
        return m_touching;
    }
    //==================================================

    //==================================================
    public bool touchDown()
    {
        return m_touchDown;
    }
    //==================================================

    //==================================================
    public bool touchMove()
    {
        return m_touchMove;
    }
    //==================================================
	
	//==================================================
	public bool touchUp()
	{
		return m_touchUp;
	}
	//==================================================

    //==================================================
    public Vector3 getActualTouchWorldPosition()
    {
        if(m_currentScreenTouchPosition.Count > 0)
        {
			// Entry 0 keeps the last position after the finger lifts, so this still returns that
			// point; its z is 0 because it came from a 2D touch position.
			return m_camera.ScreenToWorldPoint(m_currentScreenTouchPosition[0]);
		}
        return Vector3.zero;
    }
    //==================================================  

	//==================================================
	public bool singleTap(bool consume = true)
	{
		// True only after the window has run out, so a first tap is not reported while a second
		// one could still follow.
		if(m_tapCount == 1 && m_tapsTimeWindow <= 0)
		{
			if(consume)
			{
				m_tapCount = 0;
			}
			return true;
		}
		return false;
	}
	//==================================================

	//==================================================
	public bool doubleTap(bool consume = true)
	{
		if(m_tapCount == 2 && m_tapsTimeWindow <= 0)
		{
			if(consume)
			{
				m_tapCount = 0;
			}
			return true;
		}
		return false;
	}
	//==================================================

    //==================================================
    public bool swipeUp(bool consume = true)
    {
        return checkSwipe(SwipeTypes.UP, consume);
    }
    //==================================================

    //==================================================
    public bool swipeDown(bool consume = true)
    {
        return checkSwipe(SwipeTypes.DOWN, consume);
    }
    //==================================================

    //==================================================
    public bool swipeLeft(bool consume = true)
    {
        return checkSwipe(SwipeTypes.LEFT, consume);
    }
    //==================================================

    //==================================================
    public bool swipeRight(bool consume = true)
    {
        return checkSwipe(SwipeTypes.RIGHT, consume);
    }
    //==================================================

    //==================================================
    private void detectSwipe(int i)
    {
		// Measured on release, from the start position to the last Moved position of the same
		// touch index.
		if(Time.time - m_initTouchTimes[i] <= m_maxSwipeTime)
		{
			m_currentDistance = m_currentScreenTouchPosition[i] - m_initScreenTouchPosition[i];
			
			// Directions are tested in the order up, down, right, left and the first match wins.
			// Example with factor 0.5 and offset (40, 30): 30 passes the minimum and |40*0.5| = 20
			// < 30, so it counts as UP although the horizontal move is longer.
			if(m_currentDistance.y >= m_minSwipeDist && Mathf.Abs(m_currentDistance.x*(m_minSwipeAxisDifferenceFactor)) < m_currentDistance.y)
			{
				if(!m_swipes.Contains(SwipeTypes.UP))
				{
					m_swipes.Add(SwipeTypes.UP);
				}
			}
			else
			{
				if(m_currentDistance.y <= -m_minSwipeDist && Mathf.Abs(m_currentDistance.x*(m_minSwipeAxisDifferenceFactor)) < -m_currentDistance.y)
				{
					if(!m_swipes.Contains(SwipeTypes.DOWN))
					{
						m_swipes.Add(SwipeTypes.DOWN);
					}
				}
				else
				{
					if(m_currentDistance.x >= m_minSwipeDist && Mathf.Abs(m_currentDistance.y*(m_minSwipeAxisDifferenceFactor)) < m_currentDistance.x)
					{
						if(!m_swipes.Contains(SwipeTypes.RIGHT))
						{
							m_swipes.Add(SwipeTypes.RIGHT);
						}
					}
					else
					{
						if(m_currentDistance.x <= -m_minSwipeDist && Mathf.Abs(m_currentDistance.y*(m_minSwipeAxisDifferenceFactor)) < -m_currentDistance.x)
						{
							if(!m_swipes.Contains(SwipeTypes.LEFT))
							{
								m_swipes.Add(SwipeTypes.LEFT);
							}
						}
					}
				}
			}
		}
    }
    //==================================================

    //==================================================
    private bool checkSwipe(SwipeTypes type, bool consume)
    {
        if(m_swipes.Contains(type))
        {
            if(consume)
            {
                // Remove returns true here, since the type was just found in the list.
                return m_swipes.Remove(type);
            }
            return true;
        }
        return false;
    }
    //==================================================	
}
