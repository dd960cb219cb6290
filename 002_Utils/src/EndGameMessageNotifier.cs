/*
 * Forwards the two calls it receives to the EndGameController in m_mainController.
 */
using UnityEngine;

public class EndGameMessageNotifier : MonoBehaviour {
	
	public EndGameController m_mainController;
	
	public void notifyEndGameMessage() {
		m_mainController.notifyEndGameMessage();
	}

	public void notifyShowConferty() {
		m_mainController.notifyShowConfety();
	}
}
