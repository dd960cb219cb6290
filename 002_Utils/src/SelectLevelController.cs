/*
 * Level selector popup: each button hides the panel and, when hiding ends, starts the level at
 * that button's index, stopping the menu music and showing the game GUI.
 */
using UnityEngine;

//Controller para mostrar el selector de nivel.
public class SelectLevelController : PopUp
{

    public static SelectLevelController instance;

    public AudioClip m_menuMusic;

    private bool m_isLoaded;
    public UIButton[] m_levelsButton;

	private void Start()
	{
            m_isLoaded = false;
            instance = this;
            for (int i = 0; i < m_levelsButton.Length; i++)
            {
                // Copied on each iteration so every closure keeps its own index instead of sharing
                // the loop variable.
                int index = i;
                EventDelegate.Set(m_levelsButton[i].onClick, delegate
                {
                    m_hideEndAction = delegate
                    {
                        startLevel(index);
                    };
                    hide();
                });
            }
            m_isLoaded = true;
            this.gameObject.SetActive(false);
	}

    public void closeLevelSelector()
    {
        // Clearing the hide-end action keeps this close from starting a level chosen by an earlier
        // button click.
        m_hideEndAction = null;
        hide();
    }

    public void showHowToPlay()
    {
        if (m_canBeUsed)
        {
            HowToPlayController.instance.show();
        }
    }

    public void startLevel(int level)
    {
        if (m_canBeUsed)
        {
            SoundController.instance.stop(m_menuMusic);
            GameController.instance.start(level);
            GameGUIController.instance.show(0);
        }
    }

    public bool isLoaded()
    {
        return m_isLoaded;
    }
	
}
