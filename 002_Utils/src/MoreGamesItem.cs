/*
 * One row of the games list: configure fills in the name, text colour, picture and link and shows
 * the free button, and onClick opens the link only after some configure call has run. The string
 * overload sets the texture later from the download callback, while the Texture2D overload sets it
 * at once; in both, a null url falls back to m_defaultUrl.
 */
using UnityEngine;

//Datos para configurar cada item de los demas juegos de la empresa en el panel.
public class MoreGamesItem : MonoBehaviour
{

    public string m_defaultUrl;
    public UILabel m_nameLabel;
    public UITexture m_imageTexture;
    public UISprite m_backgroundSprite;
    public string m_url;
    public GameObject m_freeButton;
    public Color m_textConfiguredNameColor;

    private bool m_configured;

    public void initColor(int index)
    {
        // Odd indexes get a transparent background so rows alternate: index 0 keeps its sprite,
        // index 1 gets alpha 0, index 2 keeps it.
        if (index % 2 == 1)
        {
            m_backgroundSprite.alpha = 0;
        }
    }

    public void configure(string name, string url, string image)
    {
        m_nameLabel.text = name;
        m_nameLabel.color = m_textConfiguredNameColor;
        Utils.Image.downloadImage(image, (Texture2D texture) =>
        {
            m_imageTexture.mainTexture = texture;
        }, true);
        if (url != null)
        {
            m_url = url;
        }
        else
        {
            m_url = m_defaultUrl;
        }
        m_freeButton.gameObject.SetActive(true);
        m_configured = true;
    }

    public void configure(string name, string url, Texture2D image)
    {
        m_nameLabel.text = name;
        m_nameLabel.color = m_textConfiguredNameColor;
        m_imageTexture.mainTexture = image;
        if (url != null)
        {
            m_url = url;
        }
        else
        {
            m_url = m_defaultUrl;
        }
        m_freeButton.gameObject.SetActive(true);
        m_configured = true;
    }

    public void onClick()
    {
        // Clicks before any configure call do nothing.
        if (m_configured)
        {
            Application.OpenURL(m_url);
        }
    }
}
