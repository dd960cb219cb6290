/*
 * Drives the runner character: it moves the view forward at the level speed, turns taps into
 * jumps, and reacts by tag to the collisions PlayerViewController forwards, reporting stars and
 * the end of the game to ParkourStarGameController. load must run first, since it wires the
 * controllers, sets rigidbody mass and gravity and resets the state; init then allows movement.
 * tick is not a Unity message and has to be called every frame by its owner. Crashes and the
 * finish clear m_canMove, which stops both movement and further collision handling.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{
    public enum State
    {
        RUNNING,
        JUMP,
        DOUBLEJUMP,
        DASH
    };

    public const string STAR_TAG = "Star";
    public const string ENDPATH_TAG = "End";
    public const string WALL_TAG = "Wall";
    public const string PIDGEON_TAG = "Pidgeon";
    public const string PIPE_TAG = "Pipe";
    public const string SUNBATHER_TAG = "Sunbather";
    public const string BOUNCEROPE_TAG = "Bounce";

    public static PlayerController instance;
    public float m_simpleJumpForce;
    public float m_doubleJumpForce;
    public float m_bounceRopeJumpForce;
    public float m_dashTime;
    public float m_mass;
    public float m_gravity;
    public float m_minSpeedY;
    /// <summary>
    /// Length in seconds of the window after a simple jump during which a contact does not switch
    /// the state back to RUNNING.
    /// </summary>
    public float m_justJumpTime;
    public PlayerViewController m_playerView;
    public AudioClip m_jumpSound;
    public AudioClip m_doubleJumpSound;
    public AudioClip m_starSound;
    public AudioClip m_closeShaveSound;
    public AudioClip m_bounceSound;
    public AudioClip m_objectCrashSound;
    public AudioClip m_pidgeonCrashSound;
    public AudioClip m_wallCrashSound;
    public AudioClip m_sungayCrashSound;
    public AudioClip m_noJumpCrashSound;
    private ParkourStarGameController m_mainController;
    private CameraController m_cameraController;
    private bool m_canMove;
    private State m_state;
    private float m_dashTimer;
    private bool m_playerInit;
    private float m_justJumpTimer;

    public void load(ParkourStarGameController mainController, CameraController cameraController)
    {
        instance = this;
        m_mainController = mainController;
        m_cameraController = cameraController;
        m_cameraController.load(this);

        m_playerView.rigidbody2D.mass = m_mass;
        m_playerView.rigidbody2D.gravityScale = m_gravity;

        reset();
    }

    public void tick()
    {
        // Nothing moves or reads input while movement is off or ObstacleController.Hit is set.
        if (m_canMove && !ObstacleController.Hit)
        {
            // The countdown may go below zero; only whether it is still positive matters.
            m_justJumpTimer -= Time.deltaTime;

            // Horizontal motion is a direct translation, not physics: with level speed 5 and a
            // 0.02 second frame the view moves 0.1 units right.
            m_playerView.transform.Translate(Vector3.right * m_mainController.getLevelSpeed() * Time.deltaTime);

            if (Input.GetMouseButtonDown(0))
            {
                // A first jump needs RUNNING or DASH and a vertical speed of at least -0.02, so a
                // player already falling cannot jump; in DOUBLEJUMP a tap does nothing, which caps
                // the jumps at two until a contact restores RUNNING.
                if ((m_state == State.RUNNING || m_state == State.DASH) && getSpeed().y >= -0.02f)
                {
                    jump();
                }
                else if (m_state == State.JUMP)
                {
                    doubleJump();
                }
            }
        }
    }

    //Para comenzar el movimiento 
    public void init()
    {
        startPlayerMovement();
    }

    //Gets
    public bool isInit()
    {
        return m_playerInit;
    }

    public bool isMoving()
    {
        return m_canMove;
    }

    //Actualiza el booleano
    public void startPlayerMovement()
    {
        m_canMove = true;
        m_playerInit = true;
    }

    //Cuando le notifican de la colision con un obstaculo mortal, cambiara el bool para el movimiento
    public void stopPlayerMovement()
    {
        m_canMove = false;
    }

    public State getState()
    {
        return m_state;
    }

    //Conseguira la posicion del player en este preciso momento en el espacio
    public Vector2 getPosition()
    {
        return m_playerView.getPosition();
    }

    //Con la ayuda de playerView consigue especificamente el collider
    public Vector2 getColliderSize()
    {
        return m_playerView.getColliderSize();
    }

    //Con el playerView consigue el centro de la collider
    public Vector2 getColliderCenter()
    {
        return m_playerView.getColliderCenter();
    }

    //Con la ayuda del playerView establece la posicion
    public void setPosition(Vector2 newPosition)
    {
        m_playerView.setPosition(newPosition);
    }

    public Vector2 getSpeed()
    {
        return m_playerView.rigidbody2D.velocity;
    }

    //Sirve para hacer limpieza de los parametros
    public void reset()
    {
        m_canMove = false;
        m_playerInit = false;

        m_state = State.RUNNING;

        m_dashTimer = 0;

        m_justJumpTimer = 0;

        m_playerView.rigidbody2D.gravityScale = m_gravity;
        m_playerView.rigidbody2D.isKinematic = false;

        m_playerView.reset();
    }

    //Se encarga de detectar las colisiones con objetos en el juego
    public void notifyCollision(Collider2D colliderObject)
    {
        // Contacts are ignored once movement stops, so after a finish or crash later contacts
        // report nothing more.
        if (m_canMove)
        {
            if (colliderObject.CompareTag(STAR_TAG))
            {
                m_mainController.notifyNewStar();
                if (m_starSound != null) SoundController.instance.play(m_starSound);
            }
            else if (colliderObject.CompareTag(ENDPATH_TAG))
            {
                // The victory animation starts before movement stops and the win is reported.
                victory();
                stopPlayerMovement();
                m_mainController.notifyEndGame(true);
            }
            else if (colliderObject.CompareTag(WALL_TAG))
            {
                notifyWallCrash();
            }
            else if (colliderObject.CompareTag(PIPE_TAG))
            {
                // A pipe hides the player and reports a loss, with no crash sound.
                m_playerView.hide();
                stopPlayerMovement();
                m_mainController.notifyEndGame(false);
            }
            else if (colliderObject.CompareTag(SUNBATHER_TAG))
            {
                notifySunbathCrash();
            }
            else if (colliderObject.CompareTag(BOUNCEROPE_TAG))
            {
                // A bounce rope acts only while falling; touched while rising it does nothing, not
                // even the landing branch below.
                if (getSpeed().y < 0) bounceRopeJump();
            }
            else if (m_dashTimer <= 0 && m_state != State.RUNNING && m_justJumpTimer <= 0)
            {
                m_playerView.setState(State.RUNNING);
                m_state = State.RUNNING;
            }
        }
    }

    public void notifyEndGame(bool win)
    {
        m_mainController.notifyEndGame(win);
    }

    public void notifyWallCrash()
    {
        stopPlayerMovement();
        m_playerView.showWallCrash();
        // Zeroing velocity and gravity leaves the player fixed where it hit; reset restores
        // gravity.
        m_playerView.rigidbody2D.velocity = Vector2.zero;
        m_playerView.rigidbody2D.gravityScale = 0;
        m_mainController.notifyEndGame(false);
        if (m_wallCrashSound != null) SoundController.instance.play(m_wallCrashSound);
    }

    public void notifyNoJumpCrash()
    {
        m_canMove = false;
        m_playerView.showNoJumpCrash();
        m_playerView.rigidbody2D.velocity = Vector2.zero;
        m_playerView.rigidbody2D.gravityScale =0;
        m_mainController.notifyEndGame(false);
        if (m_noJumpCrashSound != null) SoundController.instance.play(m_noJumpCrashSound);
    }

    public void notifyObjectCrash()
    {
        // Object and pigeon crashes stop movement but report no end of game here; notifyEndGame
        // forwards a result when it is called.
        m_canMove = false;
        m_playerView.showObjectCrash();
        if (m_objectCrashSound != null) SoundController.instance.play(m_objectCrashSound);
    }

    public void notifyPidgeonCrash()
    {
        m_canMove = false;
        m_playerView.showObjectCrash();
        if (m_pidgeonCrashSound != null) SoundController.instance.play(m_pidgeonCrashSound);
    }

    public void notifySunbathCrash()
    {
        m_playerView.hide();
        stopPlayerMovement();
        SoundController.instance.play(m_sungayCrashSound);
        m_mainController.notifyEndGame(false);
    }

    public void notifyWinEdgeStar()
    {
        // The star is credited later, when notifyEndWinEdgeStarAnimation is called.
        m_mainController.notifyCloseShaveAnimation();
        m_playerView.showCloseShaveStar();
        if (m_closeShaveSound != null) SoundController.instance.play(m_closeShaveSound);
    }

    public void notifyEndWinEdgeStarAnimation()
    {
        m_mainController.notifyNewStar();
        if (m_starSound != null) SoundController.instance.play(m_starSound);
    }

    public void victory()
    {
        m_playerView.victory();
    }

    private void jump()
    {
        m_dashTimer = 0;
        // Velocity is cleared before the impulse so each jump starts from the same speed; an
        // impulse changes velocity by force divided by mass, so force 10 with mass 2 gives 5 units
        // per second upward.
        m_playerView.rigidbody2D.velocity = Vector2.zero;
        m_playerView.rigidbody2D.AddRelativeForce(Vector2.up * m_simpleJumpForce, ForceMode2D.Impulse);
        m_state = State.JUMP;
        m_playerView.setState(m_state);
        // Starts the window in which landing contacts are ignored.
        m_justJumpTimer = m_justJumpTime;
        if (m_jumpSound != null) SoundController.instance.play(m_jumpSound, 0.5f);
    }

    private void doubleJump()
    {
        // A double jump does not restart the just-jump window, so a contact right after it can
        // restore RUNNING.
        m_dashTimer = 0;
        m_playerView.rigidbody2D.velocity = Vector2.zero;
        m_playerView.rigidbody2D.AddRelativeForce(Vector2.up * m_doubleJumpForce, ForceMode2D.Impulse);
        m_state = State.DOUBLEJUMP;
        m_playerView.setState(m_state);
        if (m_doubleJumpSound != null) SoundController.instance.play(m_doubleJumpSound, 0.5f);
    }

    private void bounceRopeJump()
    {
        m_playerView.rigidbody2D.velocity = Vector2.zero;
        m_playerView.rigidbody2D.AddRelativeForce(Vector2.up * m_bounceRopeJumpForce, ForceMode2D.Impulse);
        // Setting JUMP after a bounce leaves a double jump available.
        m_state = State.JUMP;
        m_playerView.setState(m_state);
        if (m_bounceSound != null) SoundController.instance.play(m_bounceSound);
    }
}
