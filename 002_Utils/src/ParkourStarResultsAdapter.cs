/*
 * Fills the Parkour Star results screen with one of three panels (record, win or lost), chosen by
 * comparing the result with the best result and by reading the result's percentage. It also sets
 * the track sprite and title from the current level. configureView must run before notifyShowed,
 * because the record flag it stores decides whether the record sound plays.
 */
using UnityEngine;

//Configura el panel de resultado final del Parkour Star en la pantalla de Results.
public class ParkourStarResultsAdapter : ResultsViewAdapter
{

    private DataItem m_result;
    private DataItem m_bestResult;
    private bool m_record;

    //CARGO: Sonido a reproducir si es un nuevo record cuando el resultado sea un panel de resultados de Score y Distance.
    public AudioClip m_bestResultAudio;

    public GameObject m_bestResultPanel;

    public GameObject m_winPanel;
    public GameObject m_lostPanel;
    public UILabel m_trackTitleLabel;
    public UISprite m_trackSprite;
    public Sprite[] m_levelSprites;

    public GameObject m_bestPanelResultStar;
    public UILabel m_bestPanelResultLabel;

    public GameObject m_lostPanelResultStar;
    public UILabel m_lostPanelResultLabel;
    public GameObject m_lostPanelBestResultStar;
    public UILabel m_lostPanelBestResultLabel;

    public GameObject m_winPanelResultStar;
    public UILabel m_winPanelResultLabel;
    public GameObject m_winPanelBestResultStar;
    public UILabel m_winPanelBestResultLabel;


    public override void configureView(DataItem result, DataItem bestResult)
    {
        m_result = result;
        m_bestResult = bestResult;
        // The current level is used directly as an index into m_levelSprites, so the array needs
        // one sprite per level, in level order.
        m_trackSprite.spriteName = m_levelSprites[GameController.instance.getCurrentLevel()].name;
        m_trackTitleLabel.text = GameController.instance.getCurrentLevelName() + " TRACK";
        // A tie counts as a record, so a run equal to the best shows the record panel.
        m_record = m_result.compareTo(m_bestResult) >= 0;
        if (m_record)
        {
            m_lostPanel.gameObject.SetActive(false);
            m_winPanel.gameObject.SetActive(false);
            m_bestResultPanel.gameObject.SetActive(true);
            // The star is hidden when the value text ends with a percent sign: "85%" hides it,
            // while a plain number shows it.
            m_bestPanelResultStar.gameObject.SetActive(!result.getValueString().EndsWith("%"));
            m_bestPanelResultLabel.text = result.getValueString();
        }
        else
        {
            m_bestResultPanel.gameObject.SetActive(false);
            // Without a record, a percentage of 100 or more shows the win panel and anything lower
            // shows the lost panel. Both show the result and the best.
            if (m_result.get<float>("percentage") >= 100f)
            {
                m_winPanel.gameObject.SetActive(true);
                m_lostPanel.gameObject.SetActive(false);
                m_winPanelResultStar.SetActive(!result.getValueString().EndsWith("%"));
                m_winPanelResultLabel.text = result.getValueString();
                m_winPanelBestResultStar.SetActive(!bestResult.getValueString().EndsWith("%"));
                m_winPanelBestResultLabel.text = bestResult.getValueString();
                
            }
            else
            {
                m_winPanel.gameObject.SetActive(false);
                m_lostPanel.gameObject.SetActive(true);
                m_lostPanelResultStar.SetActive(!result.getValueString().EndsWith("%"));
                m_lostPanelResultLabel.text = result.getValueString();
                m_lostPanelBestResultStar.SetActive(!bestResult.getValueString().EndsWith("%"));
                m_lostPanelBestResultLabel.text = bestResult.getValueString();
            }
        }
    }

    public override void notifyShowed()
    {
        if (m_record && m_bestResultAudio != null)
        {
            SoundController.instance.play(m_bestResultAudio, 1.0f);
        }
    }

    public override void notifyHidden()
    {

    }

}
