/*
 * Runs one game session. load installs the rules that rank and display saved results, then builds
 * the player and one level per prefab. start hides every level, shows the chosen one, restarts the
 * countdown and resets state. tick then moves through stages: wait for the countdown, start the
 * player once, track progress while the player moves, and after notifyEndGame store the result and
 * wait for the end animation before reporting GAMEOVER. notifyNewStar and notifyEndGame are called
 * from other code and feed m_stars, m_winGame and m_endGame, which reset clears except for
 * m_winGame.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ParkourStarGameController : GameController
{
    public const string CLOSESHAVE_TRIGGER = "CloseShave";

    public const string STARS_KEY = "stars";

    public const string PERCENTAGE_KEY = "percentage";

    /**
     * ------------ CONTROLLERS REFERENCES -------------
     * */
    public CameraController m_cameraController;

    /**
     * ------------ PREFABS REFERENCES -------------
     * */
    public GameObject m_playerPrefab;


    public GameObject[] m_levelPrefabs;

    public CountDownController m_countDownController;

    public EndGameController m_endGameController;

    public AudioClip[] m_backgroundSound;

    public Animator m_closeShaveAnimator;


    private List<LevelController> m_levelControllers;

    private PlayerController m_playerController;

    private LevelController m_currentLevelController;

    private ParkourStarGuiController m_guiController;

    public AudioClip m_winSound, m_loseSound;

    private int m_stars;

    private float m_percentage;

    private float m_timer;

    private bool m_initPlayer;

    private bool m_endGame;

    private bool m_winGame;

    public override void load()
    {
        // Results that have stars rank above results that do not; only if neither has stars are
        // percentages compared. For example, {stars:1} against {percentage:100} returns 1, and
        // {stars:3} against {stars:1} returns a positive value.
        DataItem.comparerFunction = (result1, result2) =>
            {
                if (result1.hasKey(STARS_KEY))
                {
                    if (result2.hasKey(STARS_KEY))
                    {
                        return result1.get<int>(STARS_KEY).CompareTo(result2.get<int>(STARS_KEY));
                    }
                    return 1;
                }

                if (result2.hasKey(STARS_KEY))
                {
                    return -1;
                }

                if (result1.hasKey(PERCENTAGE_KEY))
                {
                    if (result2.hasKey(PERCENTAGE_KEY))
                    {
                        return result1.get<float>(PERCENTAGE_KEY).CompareTo(result2.get<float>(PERCENTAGE_KEY));
                    }
                    return 1;
                }

                if (result2.hasKey(PERCENTAGE_KEY))
                {
                    return -1;
                }

                return 0;
            };

        // The star count is shown in preference to the percentage. A non-positive star count shows
        // as "0", and a percentage of 57.5 is formatted as "57.50 %" and then shown as "57,50 %".
        DataItem.getStringValueFunction = (result) =>
            {
                if (result.hasKey(STARS_KEY))
                {
                    if (result.get<int>(STARS_KEY) > 0)
                    {
                        return result.get<int>(STARS_KEY).ToString();
                    }
                    return "0";
                }

                if (result.hasKey(PERCENTAGE_KEY))
                {
                    if (result.get<float>(PERCENTAGE_KEY) > 0)
                    {
                        return string.Format("{0:0.00} %", result.get<float>(PERCENTAGE_KEY)).Replace('.', ',');
                    }
                    // Dirty return string in users with codification to spanish/catalan
                    return "0,00 %";
                }
                // This case is reached when a result holds neither key.
                return string.Empty;
            };

        // This must run before start, because start indexes m_levelControllers and reset uses the
        // player and GUI references set here.
        instantiateControllers();
    }

    public override void start(int level = 0)
    {
        base.start(level);

        /* Initialize timer */
        m_timer = 0;

        // Every level is hidden first so that only the selected level stays active.
        foreach (LevelController entry in m_levelControllers)
        {
            entry.hide();
        }

        // level indexes both m_levelControllers and m_backgroundSound, so it must be below the
        // length of each, or the lookup throws.
        m_currentLevelController = m_levelControllers[level];
        m_currentLevelController.show();


        if (!developing)
        {
            HowToPlayController.instance.checkShowFirstTime();
        }

        /* Initialize countdown. */
        m_countDownController.init();

        // reset runs after m_currentLevelController is assigned, so the newly shown level is the
        // one whose obstacles are reset.
        reset();

        SoundController.instance.playLoop(m_backgroundSound[level], 0.5f);
    }

    public override void tick()
    {
        // No part of the game, not even the level or the base tick, advances outside the PLAYING
        // state.
        if (m_state == BasicState.PLAYING)
        {
            if (!m_countDownController.isPlaying())
            {
                if (!m_playerController.isInit())
                {
                    // m_initPlayer makes sure init is called only once per reset, even if isInit
                    // stays false for several frames.
                    if (!m_initPlayer)
                    {
                        m_playerController.init();
                        m_initPlayer = true;
                    }

                }

                else if (m_playerController.isMoving())
                {
                    // This is the player's distance from the level start divided by the
                    // start-to-end distance, clamped to the range 0 to 100.
                    m_percentage = m_currentLevelController.getLevelPercentageComplete();
                    m_timer += Time.deltaTime;
                    m_guiController.setPercentage(m_percentage);


                    // Update player state
                    m_playerController.tick();
                }

                else if (m_endGame)
                {
                    // On the first end-game tick the result is built and the end animation starts;
                    // later ticks only wait for that animation to finish.
                    if (!m_endGameController.isEndGameAnimationInitialized())
                    {
                        // The end-game stage is reached only once the player has stopped moving,
                        // because the movement branch is checked before it.
                        DataItem result = new DataItem(null);

                        m_percentage = m_currentLevelController.getLevelPercentageComplete();
                        // Stars are stored only for a finished level. For example, at 87% only the
                        // percentage is saved, so this result ranks below any result that has
                        // stars.
                        if (m_percentage >= 100)
                        {
                            result.set(STARS_KEY, m_stars);
                        }

                        result.set(PERCENTAGE_KEY, m_percentage);

                        setResult(result);

                        if (m_winGame)
                        {
                            m_endGameController.notifyWinGame();
                        }
                        else
                        {
                            m_endGameController.notifyLostGame();
                        }
                    }
                    else
                    {
                        // The state changes to GAMEOVER only after the end animation completes,
                        // and the music of the current level is stopped at that point.
                        if (m_endGameController.isEndGameAnimationEnded())
                        {
                            SoundController.instance.stop(m_backgroundSound[getCurrentLevel()]);
                            setBasicState(BasicState.GAMEOVER);
                        }
                    }
                }
            }

            // The level's obstacles, camera and background tick on every PLAYING frame, including
            // during the countdown and the end animation.
            m_currentLevelController.tick();
            base.tick();
        }
    }

    public override void reset()
    {
        m_timer = 0;
        m_stars = 0;
        m_percentage = 0;
        m_endGame = false;
        m_initPlayer = false;

        // Reset player
        m_playerController.reset();

        // Reset camera
        m_cameraController.reset();

        // Reset level
        m_currentLevelController.reset();

        // Reset end game
        m_endGameController.reset();

        // Reset gui
        m_guiController.reset();
    }

    /**
     * Method to get the current speed of the level.
     * */
    public float getLevelSpeed()
    {
        // The speed is interpolated between the level's start speed and end speed by its progress.
        // For example, halfway through a level that goes from 2 to 6, the speed is 4.
        return m_currentLevelController.getCurrentSpeed();
    }

    public void notifyCloseShaveAnimation()
    {
        m_closeShaveAnimator.SetTrigger(CLOSESHAVE_TRIGGER);
    }

    public void notifyNewStar()
    {
        // The game counter and the GUI label both go up by one; the label keeps its own count,
        // parsed from its text.
        m_stars++;
        m_guiController.notifyNewStar();
    }

    public void notifyEndGame(bool win)
    {
        // These flags are only read by tick, which acts on them once the player is no longer
        // moving.
        m_winGame = win;
        m_endGame = true;

        if (win)
        {
            // Both sounds are optional, and a missing clip is simply skipped.
            if (m_winSound != null)
            {
                SoundController.instance.play(m_winSound, 1);
            }
        }
        else
        {
            if (m_loseSound != null)
            {
                SoundController.instance.play(m_loseSound, 1);
            }
        }
    }

    /**
     * Method to instantiate the needed controllers.
     * */
    private void instantiateControllers()
    {
        // Instantiate the right gui
        m_guiController = (ParkourStarGuiController) GameGUIController.instance;
        

        // Instantiate the player controller
        m_playerController = ((GameObject)Instantiate(m_playerPrefab)).GetComponent<PlayerController>();
        // The player is parented to this object with unit scale so that it lives in the game's
        // hierarchy.
        m_playerController.transform.parent = transform;
        m_playerController.transform.localScale = Vector3.one;
        // The player is loaded before the levels because each LevelController.load needs the
        // player controller.
        m_playerController.load(this, m_cameraController);

        // Instantiate all level controllers
        m_levelControllers = new List<LevelController>();
        GameObject clone = null;
        foreach (GameObject entry in m_levelPrefabs)
        {
            // Each prefab is cloned, placed at the local origin, and loaded together with its
            // obstacles. It then stays hidden until start selects it.
            clone = (GameObject)Instantiate(entry);
            LevelController controller = clone.GetComponent<LevelController>();
            controller.transform.parent = transform;
            controller.transform.localPosition = Vector3.zero;

            controller.load(m_playerController, m_cameraController);
            m_levelControllers.Add(controller);
            controller.hide();
        }

        // The end-game controller is loaded last, after the player and all the levels.
        m_endGameController.load();
    }
}
