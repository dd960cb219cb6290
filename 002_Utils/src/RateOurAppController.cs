using UnityEngine;

//Controller para mostrar el popup de calificar la app.
public class RateOurAppController : PopUp
{
    //NEVERSHOW_KEY: Key del EncryptedPlayerPrefs donde se guarda si nunca se va a mostrar más el panel de rate app otra vez.
    //SHOWEDATGAME_KEY: Key del EncryptedPlayerPrefs que guarda el número de juegos en la que se mostró por última vez el panel de rate app.
    public const string NEVERSHOW_KEY = "NEVERSHOWRATESCREEN_KEY";
    public const string SHOWEDATGAME_KEY = "SHOWEDRATESCREENATGAME_KEY";
    public static RateOurAppController instance;
    public string m_googlePlayBundleId;
    //Id de la aplicación en la tienda del iOS (iTunes): p.e: com.yourcompany.appname
    public string m_iTunnesAppId;
    public int m_initPlayedGamesToStartShowing;
    public int m_playedGamesToShow;

    private bool m_isLoaded;
    private int m_gamesCount;

    private void Start()
    {
        m_isLoaded = false;
        instance = this;
        m_isLoaded = true;
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Shows once the played-game count reaches the start value, and then every m_playedGamesToShow
    /// games. Example: start 3, every 5 shows at 3, 8, 13. A value of 0 is logged, but the modulo
    /// then throws DivideByZeroException.
    /// </summary>
    public void checkShow()
    {
        if (m_playedGamesToShow == 0)
        {
            Debug.LogError("RateOurAppController: playedGamesToShow must be >= 1");
        }
        if (!EncryptedPlayerPrefs.hasKey(NEVERSHOW_KEY))
        {
            m_gamesCount = DataController.instance.getGamesPlayedCount();
            if (m_gamesCount >= m_initPlayedGamesToStartShowing
                && m_gamesCount % m_playedGamesToShow == (m_initPlayedGamesToStartShowing % m_playedGamesToShow)
                && EncryptedPlayerPrefs.getInt(SHOWEDATGAME_KEY) < m_gamesCount)
            {
                show();
            }
        }
    }

    /// <summary>
    /// Rating and "no thanks" both stop the prompt for good.
    /// </summary>
    public void onRateAppClick()
    {
        EncryptedPlayerPrefs.setInt(NEVERSHOW_KEY, 1);
        Application.OpenURL("http://play.google.com/store/apps/details?id=" + m_googlePlayBundleId);
        hide();
    }

    public void onRemindMeLaterClick()
    {
        EncryptedPlayerPrefs.setInt(SHOWEDATGAME_KEY, m_gamesCount);
        hide();
    }

    public void onNoThanksClick()
    {
        EncryptedPlayerPrefs.setInt(NEVERSHOW_KEY, 1);
        hide();
    }

    public bool isLoaded()
    {
        return m_isLoaded;
    }
}
