/*
 * Reads one touch, chosen by its index in Input.touches, as a virtual stick: the press point
 * becomes the centre, and later positions give two axes clamped to -1..1 and four overlapping
 * direction flags. Start converts one screen pixel into world distance once, so the dead zone,
 * dpad threshold and limit are in world units, or in pixels when m_useScreenPixelUnit is set.
 * Update resets everything whenever that touch is missing, ended or canceled, and recomputes the
 * outputs on Moved and Stationary frames; the getters return the values from the last Update.
 */
using UnityEngine;

public class JostickController : MonoBehaviour
{
    //================================================== Configurable variables
    public Camera   m_camera;
    public bool     m_useScreenPixelUnit;
    /// <summary>
    /// Offsets at or below this distance leave both axes at zero and every direction off.
    /// </summary>
    public float    m_deathZone;
    /// <summary>
    /// The offset must pass this distance before any direction flag turns on; between the dead zone
    /// and here only the axes move.
    /// </summary>
    public float    m_dpadMinDistance;
    /// <summary>
    /// Offset that maps to a full axis value of 1; larger offsets are clamped.
    /// </summary>
    public float    m_limitDistance;
    public bool     m_freezeX;
    public bool     m_freezeY;
    /// <summary>
    /// Index into Input.touches, not a finger id; with fewer touches than this index plus one the
    /// stick stays reset.
    /// </summary>
    public int      m_touchId;
    //==================================================

    //================================================== Private variables
    private Touch       m_currentTouch;
    private Vector2     m_initPosition;
    private Vector2     m_currentPosition;
    private float       m_xAxis;
    private float       m_yAxis;
    private bool        m_up;
    private bool        m_down;
    private bool        m_left;
    private bool        m_right;
    private bool        m_touching;
    /// <summary>
    /// World length of one screen pixel, or 1 in pixel mode; multiplies every pixel offset before
    /// it is compared or scaled.
    /// </summary>
    private float       m_pixelWorldDistance;
    private float       m_currentAngle;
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
        m_xAxis = m_yAxis = 0;
        m_up = m_down = m_left = m_right = false;
        m_touching = false;
        // Moving the centre to the current position makes the offset zero until a new Began sets
        // the centre.
        m_initPosition = m_currentPosition;
    }
    //==================================================

    //================================================== 
    void Awake ()
    {
        Input.multiTouchEnabled = true;

        if(m_dpadMinDistance > m_limitDistance)
        {
            Debug.LogWarning("JostickController: dpad init distance must be between min and max distance");
        }

        if(m_freezeX == m_freezeY && m_freezeX == false)
        {
            Debug.LogWarning("JostickController: at less one Axis must be freeze");
        }
    }
    //================================================== 

    //==================================================
    void Start ()
    {
        if(!m_useScreenPixelUnit)
        {
            // Measured between screen points (0,0) and (1,0), so the camera must be set before
            // Start; the same factor is applied to y offsets.
            m_pixelWorldDistance = Vector3.Distance(m_camera.ScreenToWorldPoint(new Vector3(0,0,0)),m_camera.ScreenToWorldPoint(new Vector3(1,0,0)));
        }
        else
        {
            m_pixelWorldDistance = 1;
        }
        reset();
    }
    //================================================== 

    //==================================================
    void Update ()
    {
        if(Input.touchCount > m_touchId)
        {
            m_currentTouch = Input.GetTouch(m_touchId);
            m_currentPosition = m_currentTouch.position;
            switch(m_currentTouch.phase)
            {
                case TouchPhase.Began:
                    // Axes are not computed on the Began frame; they keep their reset values until
                    // the next Moved or Stationary frame.
                    m_touching = true;
                    m_initPosition = m_currentPosition;
                    break;

                case TouchPhase.Moved:
                    updateInfo();
                    break;
                
                case TouchPhase.Stationary:
                    updateInfo();
                    break;

                default:
                    reset();
                    break;
            }
        }
        else
        {
            reset();
        }
    }
    //==================================================

    //==================================================
    public float getXAxis()
    {
        return m_xAxis;
    }
    //==================================================

    //==================================================
    public float  getYAxis()
    {
        return m_yAxis;
    }
    //==================================================

    //==================================================
    public bool up()
    {
        return m_up;
    }
    //==================================================

    //==================================================
    public bool down()
    {
        return m_down;
    }
    //==================================================

    //==================================================
    public bool left()
    {
        return m_left;
    }
    //==================================================

    //==================================================
    public bool right()
    {
        return m_right;
    }
    //==================================================
	
    //==================================================
    private void updateInfo()
    {
        // As written, m_freezeX false pins x to the start, leaving only vertical motion; m_freezeX
        // true with m_freezeY false pins y instead; with both true neither axis is pinned.
        if(!m_freezeX)
        {
            m_currentPosition.x = m_initPosition.x;
        }
        else
        {
            if(!m_freezeY)
            {
                m_currentPosition.y = m_initPosition.y;
            }
        }
        
        if(Vector2.Distance(m_initPosition, m_currentPosition)*m_pixelWorldDistance > m_deathZone)
        {
            // Example: pixel size 0.01, limit 2 and an offset of 150 px to the right give
            // 150*0.01/2 = 0.75.
            m_xAxis = Mathf.Clamp((m_currentPosition.x - m_initPosition.x)*m_pixelWorldDistance/m_limitDistance, -1, 1);
            m_yAxis = Mathf.Clamp((m_currentPosition.y - m_initPosition.y)*m_pixelWorldDistance/m_limitDistance, -1, 1);

            if(Vector2.Distance(m_initPosition, m_currentPosition)*m_pixelWorldDistance > m_dpadMinDistance)
            {
                // Vector2.Angle only returns 0..180, so offsets below the centre are mirrored to
                // 180..360, giving a counterclockwise angle from the right.
                m_currentAngle = Vector2.Angle(m_currentPosition - m_initPosition, Vector2.right);
                if(m_currentPosition.y < m_initPosition.y)
                {
                    m_currentAngle = 360 - m_currentAngle;
                }
            
                // Sectors are 120 degrees wide and overlap by 60, so diagonals set two flags: at
                // 45 degrees both up and right are true, at 90 only up.
                m_up = (m_currentAngle >= 30 && m_currentAngle <= 150);
                m_down = (m_currentAngle >= 210 && m_currentAngle <= 330);

                m_right = (m_currentAngle >= 300 || m_currentAngle <= 60);
                m_left = (m_currentAngle >= 120 && m_currentAngle <= 240);
            }
            else
            {
                m_up = m_down = m_left = m_right = false;
            }
        }
        else
        {
            m_xAxis = m_yAxis = 0;
            m_up = m_down = m_left = m_right = false;
        }
    }
    //==================================================

     //==================================================
    private void OnDrawGizmos()
    {
        // Drawn only while the touch is held; the configured distances are used directly as world
        // radii around the converted points.
        if(m_touching)
        {
            Gizmos.color = Color.green;
            Gizmos.DrawWireSphere(m_camera.ScreenToWorldPoint(m_initPosition), m_deathZone);
            Gizmos.DrawWireSphere(m_camera.ScreenToWorldPoint(m_initPosition), m_limitDistance);
            Gizmos.DrawWireSphere(m_camera.ScreenToWorldPoint(m_currentPosition), 0.05f);
            Gizmos.color = Color.cyan;
            Gizmos.DrawWireSphere(m_camera.ScreenToWorldPoint(m_initPosition), m_dpadMinDistance);
        }
    }
    //==================================================
}
