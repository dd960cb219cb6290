/*
 * Makes the camera follow the player with SmoothDamp. Horizontally it trails the player by a fixed
 * offset and is capped at the level's end x. Vertically it moves only when the player leaves a
 * band around the target. load must run before reset or tick, since both read the stored player.
 * configureLevel sets the cap. The camera only updates while the player reports it is moving.
 */
using UnityEngine;

public class CameraController : MonoBehaviour {

	public Camera m_camera;
	public float m_playerMaxPosixionOffsetY;
	public float m_playerMinPosixionOffsetY;
	public float m_playerPositionOffsetX;
	public float m_smothDampCameraTime;

	private PlayerController m_player;
	private Vector2 m_endPosition;
	private Vector3 m_nextCameraPosition;
	private Vector3 m_currentCameraSpeed;
	private Vector2 m_lastPlayerPosition;

	public void load(PlayerController player) {

		m_player = player;
		// Keeps the camera's own z; x and y are set by reset and tick.
		m_nextCameraPosition = new Vector3(0, 0, transform.position.z);
	}

	public void configureLevel(Vector3 endPosition) {

		m_endPosition = endPosition;
	}

	public Camera getCamera() {

		return m_camera;
	}

	public void reset() {

		// Snaps without smoothing so that the player sits on the lower edge of the vertical band.
		// For example, player y 3 with a min offset of -2 puts the camera at y 5.
		transform.position = new Vector3(m_player.getPosition().x - m_playerPositionOffsetX, m_player.getPosition().y - m_playerMinPosixionOffsetY, transform.position.z);
		m_nextCameraPosition = transform.position;
		m_currentCameraSpeed = Vector3.zero;
	}

	public void tick() {

		if(m_player.isMoving()) {

			m_lastPlayerPosition		= m_player.getPosition ();
			// Capped at the end x; with player x 20, offset 3 and end x 15, the target is min(17,
			// 15) = 15.
			m_nextCameraPosition.x	= Mathf.Min(m_lastPlayerPosition.x - m_playerPositionOffsetX, m_endPosition.x);
			// The target y holds while player y stays within [target+min, target+max]. With target
			// 0 and max 4, a player at y 6 moves the target to 2, so the player is again on the
			// band's upper edge.
			if(m_lastPlayerPosition.y > m_nextCameraPosition.y + m_playerMaxPosixionOffsetY)  {
				m_nextCameraPosition.y	= m_lastPlayerPosition.y - m_playerMaxPosixionOffsetY;
			} else if(m_lastPlayerPosition.y < m_nextCameraPosition.y + m_playerMinPosixionOffsetY) {
				m_nextCameraPosition.y	= m_lastPlayerPosition.y - m_playerMinPosixionOffsetY;
			}
			// SmoothDamp keeps its velocity in m_currentCameraSpeed, which reset zeroes. Smoothing
			// time is m_smothDampCameraTime.
			transform.position			= Vector3.SmoothDamp(transform.position, m_nextCameraPosition, ref m_currentCameraSpeed, m_smothDampCameraTime);
		}
	}

	void OnDrawGizmos() {

		Gizmos.color = Color.magenta;
		// The magenta lines mark the player's x column and the band's upper and lower edges.
		Gizmos.DrawLine(new Vector3(transform.position.x + m_playerPositionOffsetX, transform.position.y + m_camera.orthographicSize), 
		                new Vector3(transform.position.x + m_playerPositionOffsetX, transform.position.y - m_camera.orthographicSize));

		Gizmos.DrawLine(new Vector3(transform.position.x - 5, transform.position.y + ( m_playerMaxPosixionOffsetY)), 
		                new Vector3(transform.position.x + 5, transform.position.y + ( m_playerMaxPosixionOffsetY)));
		Gizmos.DrawLine(new Vector3(transform.position.x - 5, transform.position.y + ( m_playerMinPosixionOffsetY)), 
		                new Vector3(transform.position.x + 5, transform.position.y + ( m_playerMinPosixionOffsetY)));
	}
}
