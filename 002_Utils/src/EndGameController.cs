/*
 * Shows the win or lose message and reports, through two flags, when the end-game sequence has
 * started and finished. notifyWinGame or notifyLostGame sets the sprite and fires the show
 * trigger. notifyEndGameMessage, reached here through EndGameMessageNotifier, finishes at once on
 * a loss. On a win it waits m_winGameWaitTime seconds, then stops and clears the confetti and
 * sends the animator its reset trigger. reset clears both flags for the next game.
 */
using UnityEngine;
using System.Collections;


public class EndGameController : MonoBehaviour {
	
	public const string ENDGAMEMESSAGERESET_TRIGGER	= "Reset";
	public const string ENDGAMEMESSAGE_TRIGGER		= "ShowEndGameMessage";
	
	public Animator m_endGameMessageAnimator;
	public ParticleSystem m_confetyParticles;
	public SpriteRenderer m_endGameMessageSprite;
	public Sprite m_winSprite;
	public Sprite m_loseSprite;
	public float m_winGameWaitTime;
	public GameObject m_messageObject;
	public GameObject m_planeObject;
	public AudioClip m_splashSound;
	public AudioClip m_winSound;
	public AudioClip m_loseSound;

	private bool m_initEndGameAnimation;
	private bool m_endEndGameAnimation;
	private bool m_win;
		
	public void load() {
		
	}
	
	public void reset() {
		
		m_initEndGameAnimation	= false;
		m_endEndGameAnimation	= false;
	}
	
	public bool isEndGameAnimationInitialized() {
		
		return m_initEndGameAnimation;
	}
	
	public bool isEndGameAnimationEnded() {
		
		return m_endEndGameAnimation;
	}
	
	public void notifyWinGame() {
		
		m_initEndGameAnimation	= true;
		m_endEndGameAnimation	= false;
		showEndGameMessage(true);
	}
	
	public void notifyLostGame() {
		
		m_initEndGameAnimation	= true;
		m_endEndGameAnimation	= false;
		showEndGameMessage(false);
	}

	public void notifyShowConfety() {

		// Confetti plays only for a win; the flag comes from the last showEndGameMessage.
		if(m_win)
			m_confetyParticles.Play ();
	}

	public void notifyEndGameMessage() {

		if(m_win) {
			StartCoroutine(WaitWinAnimationTime());
		} else {
			m_initEndGameAnimation	= true;
			m_endEndGameAnimation	= true;
			m_confetyParticles.Stop();
		}
	}
	
	private void showEndGameMessage(bool win) {
		
		m_win = win;
		if(m_win)
			m_endGameMessageSprite.sprite = m_winSprite;
		else
			m_endGameMessageSprite.sprite = m_loseSprite;
		
		m_endGameMessageAnimator.SetTrigger(ENDGAMEMESSAGE_TRIGGER);
	}

	IEnumerator WaitWinAnimationTime() {

		// With a wait of 2, both flags turn true 2 seconds after the message animation reports its
		// end.
		yield return new WaitForSeconds(m_winGameWaitTime);
		m_initEndGameAnimation	= true;
		m_endEndGameAnimation	= true;
		m_confetyParticles.Stop();
		m_confetyParticles.Clear(true);
		// Clearing a still-pending show trigger first keeps it from firing again after the reset
		// trigger.
		m_endGameMessageAnimator.ResetTrigger(ENDGAMEMESSAGE_TRIGGER);
		m_endGameMessageAnimator.SetTrigger(ENDGAMEMESSAGERESET_TRIGGER);
	}
}
