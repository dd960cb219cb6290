/*
 * Acts as the player's physical and visual body: its object carries the rigidbody and box collider
 * PlayerController uses, it forwards collisions to PlayerController, and it turns state changes,
 * crashes and victory into PlayerAnimatorController calls. m_jumping and m_dashing record whether
 * the run animation has to be restarted when the state returns to RUNNING. In the editor it draws
 * the normal and dash collider boxes.
 */
using UnityEngine;

public class PlayerViewController : MonoBehaviour
{
    public PlayerController m_mainController;
    public PlayerAnimatorController m_playerAnimator;
    public BoxCollider2D m_collider;

    public Vector2 m_playerNormalColliderCenter;
    public Vector2 m_playerNormalColliderSize;
    public Vector2 m_playerDashColliderCenter;
    public Vector2 m_playerDashColliderSize;
    private bool m_jumping;
    private bool m_dashing;
    private bool m_colliderConfig;

    public void victory()
    {
        m_playerAnimator.victory();
    }

    public void reset()
    {
        // The normal collider center and size are applied on the first reset only; later resets
        // leave the collider as it is.
        if (!m_colliderConfig)
        {
            m_colliderConfig = true;
            m_collider.center = m_playerNormalColliderCenter;
            m_collider.size = m_playerNormalColliderSize;
        }

        m_playerAnimator.reset();
        m_jumping = false;
        m_dashing = false;
    }

    public void setState(PlayerController.State state)
    {
        switch (state)
        {
            case PlayerController.State.DASH:
                m_playerAnimator.dash();
                m_dashing = true;
                break;

            case PlayerController.State.JUMP:
                m_playerAnimator.jump();
                m_jumping = true;
                break;

            case PlayerController.State.DOUBLEJUMP:
                m_playerAnimator.doubleJump();
                break;

            case PlayerController.State.RUNNING:
                // Run is restarted only after a jump or dash, so repeated RUNNING reports trigger
                // nothing; m_dashing is cleared only by reset.
                if (m_jumping || m_dashing)
                {
                    m_playerAnimator.run();
                    m_jumping = false;
                }
                break;
        }
    }

    //Conseguira la posicion del player en este preciso momento en el espacio
    public Vector2 getPosition()
    {
        return transform.position;
    }

    //Consigue el tamaño del collider
    public Vector2 getColliderSize()
    {
        return m_collider.size;
    }

    //Consigue el centro del collider
    public Vector2 getColliderCenter()
    {
        return m_collider.center;
    }

    //Establece la posicion
    public void setPosition(Vector2 newPosition)
    {
        // The z coordinate is kept, so only the 2D position changes.
        transform.position = new Vector3(newPosition.x, newPosition.y, transform.position.z);
    }

    public void hide()
    {
        m_playerAnimator.hide();
    }

    public void showCloseShaveStar()
    {
        m_playerAnimator.showCloseShaveStar();
    }

    public void showObjectCrash()
    {
        m_playerAnimator.showObjectCrashAnimation();
    }

    public void showNoJumpCrash()
    {
        m_playerAnimator.showNoJumpAnimation();
    }

    public void showWallCrash()
    {
        m_playerAnimator.showWallCrashAnimation();
    }

    //Se encarga de detectar las colisiones con los elementos que existan de tipo collider en el juego
    private void OnCollisionEnter2D(Collision2D collision)
    {
        // collision.collider is the other object's collider, whose tag PlayerController checks.
        m_mainController.notifyCollision(collision.collider);
    }

    private void OnDrawGizmos()
    {
        Gizmos.color = new Color(0, 0, 1, 0.2f);
        // The offsets are added to the world position without the object's rotation or scale.
        Gizmos.DrawWireCube((Vector3)((Vector2)transform.position + m_playerNormalColliderCenter), m_playerNormalColliderSize);
        Gizmos.DrawWireCube((Vector3)((Vector2)transform.position + m_playerDashColliderCenter), m_playerDashColliderSize);
    }

    private void OnCollision2D(Collider2D collider)
    {
        m_mainController.notifyCollision(collider);
    }
}
