/*
 * Pins this object to the camera's x and y each frame while its parallax sprites drift by a scaled
 * share of the camera's movement, and jumps a sprite forward once it passes a left limit. load
 * stores the camera and each sprite's starting local position. reset puts the sprites back and
 * takes the current camera position as the baseline. tick then runs once per frame. load must come
 * before reset, because reset reads the list that load builds and indexes it in step with
 * m_paralaxSprites.
 */
using UnityEngine;
using System.Collections.Generic;

public class BackgroundController : MonoBehaviour {

	public LevelController m_mainController;
	public Vector2 m_paralaxMovementFactor;
	public float m_minParalaxElementPositionX;
	public List<SpriteRenderer> m_paralaxSprites;

	private List<Vector3> m_paralaxSpritesInitPositions;
	private Camera m_camera;
	private Vector3 m_lastCameraPosition;
	private Vector2 m_cameraMovementDifference;
	private Vector3 m_currentFixedBackgroundPosition = Vector3.zero;

	public void load(Camera cam) {
		
		m_camera = cam;
		// Only x and y are overwritten in tick, so the z captured here is kept for good.
		m_currentFixedBackgroundPosition = transform.position;
		m_paralaxSpritesInitPositions = new List<Vector3>();
		m_paralaxSpritesInitPositions.Clear();
		for(int i=0; i<m_paralaxSprites.Count; i++) {
			m_paralaxSpritesInitPositions.Add(m_paralaxSprites[i].transform.localPosition);
		}
	}

	public void reset() {
		
		m_lastCameraPosition = m_camera.transform.position;
		for(int i=0; i<m_paralaxSprites.Count; i++) {
			m_paralaxSprites[i].transform.localPosition = m_paralaxSpritesInitPositions[i];
		}
	}

	public void tick() {

		// Per-frame camera delta scaled per axis; for example, a 2-unit move right with a factor x
		// of 0.5 gives a 1-unit translation of each sprite.
		m_cameraMovementDifference					= m_camera.transform.position - m_lastCameraPosition;
		m_cameraMovementDifference.x				= m_cameraMovementDifference.x * m_paralaxMovementFactor.x;
		m_cameraMovementDifference.y				= m_cameraMovementDifference.y * m_paralaxMovementFactor.y;
		m_lastCameraPosition						= m_camera.transform.position;

		m_currentFixedBackgroundPosition.x			= m_lastCameraPosition.x;
		m_currentFixedBackgroundPosition.y			= m_lastCameraPosition.y;
		transform.position							= m_currentFixedBackgroundPosition;

		foreach(SpriteRenderer sprite in m_paralaxSprites) {
			sprite.transform.Translate(m_cameraMovementDifference);
			// Only the left limit is checked, and at most one jump happens per sprite per frame.
			if(sprite.transform.localPosition.x < m_minParalaxElementPositionX) {
				// The jump is three times the sprite's width; a sprite 4 units wide moves 12 units
				// right.
				sprite.transform.Translate(sprite.sprite.bounds.size.x * 2 * 1.5f, 0, 0);
			}
		}
	}

	void OnDrawGizmos() {

		Gizmos.color = Color.white;
		Gizmos.DrawLine(transform.position + Vector3.right*m_minParalaxElementPositionX + Vector3.up*5, 
		                transform.position + Vector3.right*m_minParalaxElementPositionX - Vector3.up*5);
	}
}
