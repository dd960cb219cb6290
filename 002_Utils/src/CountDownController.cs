/*
 * Starts the countdown animation through a trigger and reports it as playing until
 * notifyEndCountDown or reset clears it. The three numbered notify methods play the tick sound at
 * full volume, and notifyCountDownGo plays the final one.
 */
using UnityEngine;

public class CountDownController : MonoBehaviour {

	public const string INITCOUNTDOWN_TRIGGER = "InitCountDown";

	public Animator animator;
	public AudioClip m_countDownSound;
	public AudioClip m_endCountDownSound;

	/// <summary>
	/// Starts true, so isPlaying is false before init is ever called.
	/// </summary>
	private bool m_endCountDown = true;

	public void init() {
		
		m_endCountDown	= false;
		animator.SetTrigger(INITCOUNTDOWN_TRIGGER);
	}
	
	public void reset() {
		
		m_endCountDown	= true;
	}

	public bool isPlaying() {

		return !m_endCountDown;
	}

	public void notifyCountDown3() {

		SoundController.instance.play(m_countDownSound, 1f);
	}

	public void notifyCountDown2() {
		
		SoundController.instance.play(m_countDownSound, 1f);
	}

	public void notifyCountDown1() {
		
		SoundController.instance.play(m_countDownSound, 1f);
	}

	public void notifyCountDownGo() {
		
		SoundController.instance.play(m_endCountDownSound, 1f);
	}

	public void notifyEndCountDown() {

		m_endCountDown	= true;
	}
}
