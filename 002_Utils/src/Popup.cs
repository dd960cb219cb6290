/*
 * Animates a popup in and out with NGUI tweens: the panel moves to a show or hide position while
 * the background fades to a matching alpha, both with the same duration, delay and curve.
 * m_canBeUsed acts as a lock: show and hide take it and do nothing without it, and the position
 * tween's finish callback, onShowFinish or onHideFinish, releases it and runs the subclass action.
 * The two public flags let the inspector trigger show or hide on the next Update. Hiding ends with
 * the whole object deactivated.
 */
using UnityEngine;
using System;

public class PopUp : MonoBehaviour 
{
    //================================================== General
    public GameObject       m_panel;
    public float            m_showDelay;
    public float            m_hideDelay;
    public float            m_showDuration;
    public float            m_hideDuration;
    public AnimationCurve   m_showCurve;
    public AnimationCurve   m_hideCurve;
    public Vector3          m_showEndPosition;
    public Vector3          m_hideEndPosition;
    //==================================================

    //================================================== Background
    public GameObject       m_background;
    public float            m_showAlpha;
    public float            m_hideAlpha;   
    //==================================================

    //================================================== Variables auxiliares de control
    public bool             m_activateShow;
    public bool             m_activateHide;  

    public AudioClip		m_showSound;
    public AudioClip		m_hideSound;  
    //================================================== Variables auxiliares de control

	//================================================== General
	protected Action 		m_showEndAction;
	protected Action 		m_hideEndAction;
	//==================================================
	
    //================================================== General
    protected bool          m_canBeUsed;
    //==================================================
	
    //================================================== 
    private void Awake()
    {
        m_activateShow = m_activateHide = false;
        m_canBeUsed = true;
    }
    //==================================================
	
    //================================================== UNITY
    private void Update()
    {
        // Show wins when both flags are set; the hide flag stays and runs next frame, where it
        // does nothing if the show animation still holds the lock.
        if(m_activateShow)
        {
            m_activateShow = false;
            show();
        }
        else
        {
            if(m_activateHide)
            {
                m_activateHide = false;
                hide();
            }
        }
    }
    //================================================== 

    //==================================================
    public virtual void show()
    {
        if(m_canBeUsed == true)
        {
            m_canBeUsed = false;
			
			// Reactivates the object that onHideFinish deactivated, so the popup can be seen
			// again.
			if(gameObject.activeSelf == false)
			{
				gameObject.SetActive(true);
			}
			
            TweenPosition fgAnimation = TweenPosition.Begin(m_panel, m_showDuration, m_showEndPosition);
            fgAnimation.animationCurve = m_showCurve;
            fgAnimation.delay = m_showDelay;
            
            TweenAlpha bgAnimation = TweenAlpha.Begin(m_background, m_showDuration, m_showAlpha);
            bgAnimation.animationCurve = m_showCurve;
            bgAnimation.delay = m_showDelay;            
            
            // Only the position tween reports its end, by calling the named method on this object;
            // the background tween runs alongside with the same timing.
            fgAnimation.eventReceiver = gameObject;
            fgAnimation.callWhenFinished = "onShowFinish";

            if(m_showSound != null)
            {
                SoundController.instance.play(m_showSound, 1);
            }
        }
    }
    //==================================================
    
    //==================================================
    public virtual void hide()
    {
        if(m_canBeUsed == true)
        {
            // No activation here; the object is disabled only when the tween finishes.
            m_canBeUsed = false;
            
            TweenPosition fgAnimation = TweenPosition.Begin(m_panel, m_hideDuration, m_hideEndPosition);
            fgAnimation.animationCurve = m_hideCurve;
			fgAnimation.delay = m_hideDelay;
            
            TweenAlpha bgAnimation = TweenAlpha.Begin(m_background, m_hideDuration, m_hideAlpha);
            bgAnimation.animationCurve = m_hideCurve;
            bgAnimation.delay = m_hideDelay;            
            
            fgAnimation.eventReceiver = gameObject;
            fgAnimation.callWhenFinished = "onHideFinish";

            if(m_hideSound != null)
            {
                SoundController.instance.play(m_hideSound, 1);
            }
        }
    }
    //==================================================

    //==================================================
    public void onShowFinish()
    {
        m_canBeUsed = true;
		if(m_showEndAction != null)
		{
			m_showEndAction();
		}
    }
    //==================================================
    
    //==================================================
    public void onHideFinish()
    {
        // Reset and deactivated before the callback, so the callback can show the popup again.
        m_canBeUsed = true;
        gameObject.SetActive(false);
		if(m_hideEndAction != null)
		{
			m_hideEndAction();
		}
    }
    //==================================================
}
