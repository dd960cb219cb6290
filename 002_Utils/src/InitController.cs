/*
 * Builds the whole interface and game at startup and holds the loading screen until everything
 * reports ready. Start instantiates each prefab, keeps the UI pop-ups under this object with unit
 * local scale, and leaves the ads, game, data and sound objects at the scene root. The controllers
 * set their loaded flags in their own Start, as HowToPlayController and MenuController do, so
 * Update polls isLoaded on each frame after a minimum wait. When all are ready it shows the menu,
 * hides the loading screen and disables itself.
 */
using UnityEngine;

public class InitController : MonoBehaviour
{
    public GameObject m_loadingPrefab;
    public GameObject m_adsPrefab;
    public GameObject m_menuPrefab;
    public GameObject m_selectLevelPrefab;
    public GameObject m_resultsPrefab;
    public GameObject m_bragPrefab;
    public GameObject m_removeAdsPrefab;
    public GameObject m_rateOutAppPrefab;
    public GameObject m_promotionPrefab;
    public GameObject m_moreGamesPrefab;
    public GameObject m_gameGuiPrefab;
    public GameObject m_gamePrefab;
    public GameObject m_networkPrefab;
    public GameObject m_soundPrefab;
    public GameObject m_howToPlayPrefab;
    public float m_minTimeToWait;

    /// <summary>
    /// Seconds counted up by Update; it stops growing once it passes m_minTimeToWait.
    /// </summary>
    private float m_timer;

    private LoadingController m_loadingController;
    private AdsController m_adsController;
    private MenuController m_menuController;
    private SelectLevelController m_selectLevelController;
    private ResultsController m_resultsController;
    private BragController m_bragController;
    private RemoveAdsController m_removeAdsController;
    private RateOurAppController m_rateOurAppController;
    private PromotionController m_promotionController;
    private MoreGamesController m_moreGamesController;
    private DataController m_dataController;
    private GameGUIController m_gameGuiController;
    private GameController m_gameController;
    private SoundController m_soundController;
    private HowToPlayController m_howToPlayController;





    private void Start()
    {
        m_timer = 0;

        m_loadingController = ((GameObject)Instantiate(m_loadingPrefab)).GetComponent<LoadingController>();
        // Assigning transform.parent keeps the world scale, so the local scale is set back to one
        // after each reparenting.
        m_loadingController.gameObject.transform.parent = transform;
        m_loadingController.transform.localScale = Vector3.one;

        m_adsController = ((GameObject)Instantiate(m_adsPrefab)).GetComponent<AdsController>();
        // The ads object stays at the scene root rather than under this UI object; its scale is
        // left as instantiated.
        m_adsController.gameObject.transform.parent = null;
        
        m_resultsController = ((GameObject)Instantiate(m_resultsPrefab)).GetComponent<ResultsController>();
        m_resultsController.gameObject.transform.parent = transform;
        m_resultsController.transform.localScale = Vector3.one;

        m_bragController = ((GameObject)Instantiate(m_bragPrefab)).GetComponent<BragController>();
        m_bragController.gameObject.transform.parent = transform;
        m_bragController.transform.localScale = Vector3.one;

        m_removeAdsController = ((GameObject)Instantiate(m_removeAdsPrefab)).GetComponent<RemoveAdsController>();
        m_removeAdsController.gameObject.transform.parent = transform;
        m_removeAdsController.transform.localScale = Vector3.one;

        m_rateOurAppController = ((GameObject)Instantiate(m_rateOutAppPrefab)).GetComponent<RateOurAppController>();
        m_rateOurAppController.gameObject.transform.parent = transform;
        m_rateOurAppController.transform.localScale = Vector3.one;

        m_promotionController = ((GameObject)Instantiate(m_promotionPrefab)).GetComponent<PromotionController>();
        m_promotionController.gameObject.transform.parent = transform;
        m_promotionController.transform.localScale = Vector3.one;

        m_moreGamesController = ((GameObject)Instantiate(m_moreGamesPrefab)).GetComponent<MoreGamesController>();
        m_moreGamesController.gameObject.transform.parent = transform;
        m_moreGamesController.transform.localScale = Vector3.one;

        m_gameGuiController = ((GameObject)Instantiate(m_gameGuiPrefab)).GetComponent<GameGUIController>();
        m_gameGuiController.gameObject.transform.parent = transform;
        m_gameGuiController.transform.localScale = Vector3.one;

        m_gameController = ((GameObject)Instantiate(m_gamePrefab)).GetComponent<GameController>();
        // The game object is also kept at the root, yet still given unit scale.
        m_gameController.gameObject.transform.parent = null;
        m_gameController.transform.localScale = Vector3.one;

        m_menuController = ((GameObject)Instantiate(m_menuPrefab)).GetComponent<MenuController>();
        m_menuController.gameObject.transform.parent = transform;
        m_menuController.transform.localScale = Vector3.one;

        // The level selector is optional; with no prefab assigned the field stays null and Update
        // treats it as ready.
        if (m_selectLevelPrefab != null)
        {
            m_selectLevelController = ((GameObject)Instantiate(m_selectLevelPrefab)).GetComponent<SelectLevelController>();
            m_selectLevelController.gameObject.transform.parent = transform;
            m_selectLevelController.transform.localScale = Vector3.one;
        }

        m_howToPlayController = ((GameObject)Instantiate(m_howToPlayPrefab)).GetComponent<HowToPlayController>();
        m_howToPlayController.gameObject.transform.parent = transform;
        m_howToPlayController.transform.localScale = Vector3.one;

        // The DataController comes from the network prefab.
        m_dataController = ((GameObject)Instantiate(m_networkPrefab)).GetComponent<DataController>();
        m_dataController.gameObject.transform.parent = null;

        m_soundController = ((GameObject)Instantiate(m_soundPrefab)).GetComponent<SoundController>();
        m_soundController.gameObject.transform.parent = null;
    }

    private void Update()
    {
        // The test is strict: with m_minTimeToWait at 2 and frames of 0.5 seconds, the timer
        // reaches 2.0 after four frames and needs a fifth increment to 2.5 before the checks run.
        if (m_timer > m_minTimeToWait)
        {
            // The loading controller is not in this list, since it has no loaded flag; while any
            // listed controller is still loading, the check repeats on the next frame.
            if (m_adsController.isLoaded() &&
                m_menuController.isLoaded() &&
                m_resultsController.isLoaded() &&
                m_bragController.isLoaded() &&
                m_removeAdsController.isLoaded() &&
                m_rateOurAppController.isLoaded() &&
                m_moreGamesController.isLoaded() &&
                m_promotionController.isLoaded() &&
                m_gameGuiController.isLoaded() && 
                m_gameController.isLoaded() &&
                m_howToPlayController.isLoaded() &&
                m_dataController.isLoaded() && 
                m_soundController.isLoaded())
            {
                if (m_selectLevelController == null || m_selectLevelController.isLoaded())
                {
                    // The menu is shown before the loading screen is hidden, and disabling this
                    // component stops Update so the menu is shown only once.
                    m_menuController.show();
                    m_loadingController.hide();
                    enabled = false;
                }
            }
        }
        else m_timer += Time.deltaTime;
    }
}
