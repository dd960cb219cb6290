using UnityEngine;

//Configura el panel de resultado final del Puff Diving en la pantalla de Results.
public class PuffDivingResultsAdapter : ResultsViewAdapter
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

    public UILabel m_bestPanelResultLabel;
    public UILabel m_lostPanelResultLabel;
    public UILabel m_lostPanelBestResultLabel;
    public UILabel m_winPanelResultLabel;
    public UILabel m_winPanelBestResultLabel;


    public override void configureView(DataItem result, DataItem bestResult)
    {
        m_result = result;
        m_bestResult = bestResult;
        m_trackTitleLabel.text = GameController.instance.getCurrentLevelName();
        // A tie counts as a record. A non-record result shows the lost panel with the result and
        // the best.
        m_record = m_result.compareTo(m_bestResult) >= 0;
        if (m_record)
        {
            m_lostPanel.gameObject.SetActive(false);
            m_winPanel.gameObject.SetActive(false);
            m_bestResultPanel.gameObject.SetActive(true);
            m_bestPanelResultLabel.text = result.getValueString();
        }
        else
        {
            m_bestResultPanel.gameObject.SetActive(false);
            m_winPanel.gameObject.SetActive(false);
            m_lostPanel.gameObject.SetActive(true);
            m_lostPanelResultLabel.text = result.getValueString();
            m_lostPanelBestResultLabel.text = bestResult.getValueString();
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
