/*
 * Runs the main menu. Start prepares the top panel, registers the static instance, marks the menu
 * loaded and deactivates it until InitController calls show. show loops the menu music, checks the
 * promotion or else the rate prompt, and initialises DataController. The start button opens level
 * selection when there are several levels, otherwise it starts level 0 directly.
 */
using UnityEngine;

public class MenuController : MonoBehaviour 
{
    public static MenuController instance;

    public string m_facebookLikeUrl;
    public string m_facebookAppLikeUrl;
    public AudioClip m_menuMusic;
    public TopPanelController m_topPanel;
    
    private bool m_isLoaded;

	private void Start () 
    {
        m_isLoaded = false;

        instance = this;

        m_topPanel.load();

        m_isLoaded = true;
        gameObject.SetActive(false);
	}

    private void Update()
    {
        // Update runs only while the menu object is active, so Escape quits the application from
        // the menu alone.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
    }

    public void show()
    {
        if (!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }

        SoundController.instance.playLoop(m_menuMusic);

        // The rate prompt is checked only when the promotion check returns false.
        if (!PromotionController.instance.checkShow())
        {
            RateOurAppController.instance.checkShow();
        }

        DataController.instance.init();
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }

    public void pauseMusic()
    {
        SoundController.instance.pause(m_menuMusic);
    }

    public void resumeMusic()
    {
        SoundController.instance.resume(m_menuMusic);
    }

    public bool isLoaded()
    {
        return m_isLoaded;
    }

    //Specific functions
    public void onClickFacebookLike()
    {
        float clickTime = Time.timeSinceLevelLoad;
        Application.OpenURL(m_facebookLikeUrl);
        if((Time.timeSinceLevelLoad - clickTime) <= 1.0f)
        {
            Application.OpenURL(m_facebookAppLikeUrl);
        }
    }

    public void onClickStart()
    {
        if (GameController.instance.m_levels > 1)
        {
            SelectLevelController.instance.show();
        }
        else
        {
            GameController.instance.start(0);
            GameGUIController.instance.show(0);
            // Only the direct start stops the menu music; the level-selection path leaves it
            // playing.
            SoundController.instance.stop(m_menuMusic);
        }
    }

    public void onClickRemoveAds()
    {
        RemoveAdsController.instance.show();
    }

    public void onClickMoreGames()
    {
        MoreGamesController.instance.show();
    }
}
