using UnityEngine;

//Controller para mostrar el popup de quitar anuncios.
public class RemoveAdsController : PopUp
{

    public static RemoveAdsController instance;

    public string m_videoAvaibleText;
    public string m_videoNotAvaibleText;
    public string m_videoCompletedText;
    public UILabel m_contentLabel;
    public UIButton m_watchVideoButton;

    private bool m_isLoaded;
    private bool m_canVideoClick;

    private void Start()
    {
        m_isLoaded = false;
        instance = this;
        // Rewarded-video end callback. It acts only while this panel is active. On success it
        // resumes the music paused at click time and closes the panel; a video closed unfinished
        // resumes the music too and restores the watch button. The close that follows a
        // completed video leaves the closing panel alone.
        AdsController.instance.configureEndRewardVideo((bool showed) =>
        {
            if (this.gameObject.activeSelf)
            {
                if (showed)
                {
                    MenuController.instance.resumeMusic();
                    hide();
                }
                else if (!AdsController.instance.isVideoRewardComplete())
                {
                    MenuController.instance.resumeMusic();
                    m_watchVideoButton.transform.parent.gameObject.SetActive(true);
                    m_canVideoClick = true;
                }
            }
        });
        m_isLoaded = true;
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Three states: reward already earned (button hidden), video ready (button enabled), or not
    /// ready (button visible but disabled).
    /// </summary>
    public override void show()
    {
        if (m_canBeUsed)
        {
            if (AdsController.instance.isVideoRewardComplete())
            {
                m_contentLabel.text = m_videoCompletedText;
                m_watchVideoButton.transform.parent.gameObject.SetActive(false);
                m_canVideoClick = false;
            }
            else if (AdsController.instance.isVideoRewardReady())
            {
                m_contentLabel.text = m_videoAvaibleText;
                m_watchVideoButton.transform.parent.gameObject.SetActive(true);
                m_watchVideoButton.isEnabled = true;
                m_canVideoClick = true;
            }
            else
            {
                m_contentLabel.text = m_videoNotAvaibleText;
                m_watchVideoButton.transform.parent.gameObject.SetActive(true);
                m_watchVideoButton.isEnabled = false;
                m_canVideoClick = false;
            }
            base.show();
        }
    }

    public void onCloseClick()
    {
        if (m_canBeUsed)
        {
            hide();
        }
    }

    /// <summary>
    /// Both checks must pass: the video must be ready and the panel must have allowed clicking when
    /// it opened. The flag and the hidden button stop a double tap from starting a second video.
    /// </summary>
    public void onRemoveAdsClick()
    {
        if (AdsController.instance.isVideoRewardReady() && m_canVideoClick)
        {
            m_canVideoClick = false;
            m_watchVideoButton.transform.parent.gameObject.SetActive(false);
            MenuController.instance.pauseMusic();
            AdsController.instance.showVideoReward();
        }
    }
        
    public bool isLoaded()
    {
        return m_isLoaded;
    }

}
