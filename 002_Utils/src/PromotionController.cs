/*
 * Shows a one-time promotion for another game. configure stores the game id, promotion id and
 * link, and downloads the image that matches m_type. checkShow then activates the panel, and
 * showWhenLoaded waits until the download callback marks the image as loaded. Following the link
 * stores the promotion id in EncryptedPlayerPrefs under the PROMOTION_SHOWED prefix.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//Controller que muestra el panel de promoción de otro juego de la empresa.
public class PromotionController : PopUp
{

    //Tipo de pantalla que puede ser configurada.
    public enum ScreenType
    {
        PORTRAIT,
        LANDSCAPE
    }

    //PROMOTION_SHOWED: Prefix del key de EncyptedPlayerPrefs, concatenado con el id de la promoción, para guardar que ya se mostró la promoción.
    public const string PROMOTION_SHOWED = "PROMOTION_SHOWED_";

    public static PromotionController instance;
    public ScreenType m_type;
    public UITexture m_image;
    public UILabel m_idLabel;

    private int m_gameId;
    private int m_promotionId;
    private string m_url;
    private bool m_isLoaded;
    private bool m_isConfigured;
    private bool m_isImageLoaded;

    private void Start()
    {
        m_isLoaded = false;
        instance = this;
        m_isLoaded = true;
        this.gameObject.SetActive(false);
    }

    public bool checkShow()
    {
        if (m_isConfigured && m_canBeUsed)
        {
            this.gameObject.SetActive(true);
            StartCoroutine(showWhenLoaded());
            // The configured flag is cleared when shown, so each configure call leads to at most
            // one display through checkShow.
            m_isConfigured = false;
            return true;
        }
        return false;
    }

    public IEnumerator showWhenLoaded()
    {
        // Polls once per frame. Until the download callback sets the flag, the panel stays active
        // but show is not called.
        while (!m_isImageLoaded)
        {
            yield return null;
        }
        show();
    }

    public void configure(int gameId, int promotionId, string url, string portraitImageUrl, string landscapeImageUrl)
    {
        m_gameId = gameId;
        m_promotionId = promotionId;
        m_idLabel.text = "#" + m_gameId;
        m_url = url;
        if (m_type == ScreenType.LANDSCAPE)
        {
            Utils.Image.downloadImage(landscapeImageUrl, (Texture2D texture) =>
            {
                m_image.mainTexture = texture;
                m_isImageLoaded = true;
            }, false);
        }
        else
        {
            Utils.Image.downloadImage(portraitImageUrl, (Texture2D texture) =>
            {
                m_image.mainTexture = texture;
                m_isImageLoaded = true;
            }, false);
        }
        m_isConfigured = true;
    }

    public void closeClick()
    {
        if (m_canBeUsed)
        {
            hide();
        }
    }

    public void goUrlClick()
    {
        hide();
        Application.OpenURL(m_url);
        // Only following the link records the promotion as shown; closeClick does not. The games
        // list skips promotions whose key is already set.
        EncryptedPlayerPrefs.setInt(PROMOTION_SHOWED + m_promotionId,1);
    }

    public bool isConfigured()
    {
        return m_isConfigured;
    }

    public bool isLoaded()
    {
        return m_isLoaded;
    }

}
