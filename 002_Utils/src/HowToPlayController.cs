/*
 * Shows the how-to-play pop-up with game time frozen, and shows it on its own only once, tracked
 * by a key in EncryptedPlayerPrefs. Start registers the static instance, marks the pop-up usable
 * and loaded, then deactivates it until it is shown.
 */
using UnityEngine;

public class HowToPlayController : PopUp
{
    public const string SHOWFIRSTTIME_KEY = "SHOWFIRSTTIME_KEY";

    public static HowToPlayController instance;

    private bool m_isLoaded;

    private void Start()
    {
        m_isLoaded = false;

        instance = this;

        m_canBeUsed = true;

        m_isLoaded = true;

        gameObject.SetActive(false);
    }

    public void checkShowFirstTime()
    {
        // Only the key's presence counts; writing it before show makes later calls do nothing
        // while the key exists.
        if (!EncryptedPlayerPrefs.hasKey(SHOWFIRSTTIME_KEY))
        {
            EncryptedPlayerPrefs.setInt(SHOWFIRSTTIME_KEY, 1);
            show();
        }
    }

    public override void show()
    {
        if (m_canBeUsed)
        {
            Time.timeScale = 0;
            if (m_hideEndAction == null)
            {
                m_hideEndAction = () =>
                {
                    Time.timeScale = 1;
                };
            }

            base.show();
        }
    }

    public override void hide()
    {
        if (m_canBeUsed)
        {
            base.hide();
        }
    }

    //Gets
    public bool isLoaded()
    {
        return m_isLoaded;
    }

}
