using UnityEngine;

//Controller que muestra el panel de resultados con los datos correspondientes.
public class ResultsController : PopUp
{
    public static ResultsController instance;

    public ResultsViewAdapter m_adapter;

    private int m_level;
    private DataItem m_result;
    private DataItem m_bestResult;
    private bool m_isLoaded;

    private void Start()
    {
        m_isLoaded = false;
        instance = this;
        AdsController.instance.configureEndInterstitial((bool seenAd) => {
            showPanel();
        });
        m_showEndAction = delegate
        {
            m_adapter.notifyShowed();
            GameController.instance.hide();
            GameGUIController.instance.hide();
        };
        m_hideEndAction = delegate
        {
            m_adapter.notifyHidden();
            BragController.instance.checkShow();
        };
        m_isLoaded = true;
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Recoge los datos para saber el resultado del juego a mostrar.
    /// </summary>
    public override void show()
    {
        // The best result is read before addResult stores this round, so the adapter compares
        // against the previous best.
        m_level = GameController.instance.getCurrentLevel();
        m_result = GameController.instance.getResult();
        m_bestResult = DataController.instance.getBestResult(m_level);
        BragController.instance.configurePosibleBrag(m_result, m_level);
        DataController.instance.addPlayedGame();
        DataController.instance.addResult(m_result, m_level, true);
        // The panel is not shown here. It appears from the interstitial end callback registered in
        // Start, whether or not the ad was seen, so that callback must always fire.
        AdsController.instance.showInterstitialAd();

    }

    /// <summary>
    /// Muestra realmente el panel de resultados tanto los puntos como su resultado.
    /// Destruye el stage jugable y esconde los GUI.
    /// </summary>
    private void showPanel()
    {
        m_adapter.configureView(m_result, m_bestResult);
        base.show(); 
    }

    public override void hide()
    {
        if (m_canBeUsed)
        {
            MenuController.instance.show();
            base.hide();
        }
    }

    public bool isLoaded()
    {
        return m_isLoaded;
    }

}
