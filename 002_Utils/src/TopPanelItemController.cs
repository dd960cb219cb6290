/*
 * Fills one ranking row from a data item: background by the isPlayer flag, rank number, avatar,
 * shortened name and value text, then activates the row. Rows are hidden by deactivating them and
 * reused by calling show again with other data.
 */
using UnityEngine;
using System;

public class TopPanelItemController : MonoBehaviour 
{
	//==================================================
	public UITexture 	m_image;
	public UILabel   	m_name;
	public UILabel   	m_value;
	public UILabel   	m_rank;
	public UISprite     m_backgroundSprite;
	//==================================================
	public Sprite 	m_normalTextureBackground;
	public Sprite 	m_playerTextureBackground;
	public int 		m_maxNameChars;
	public String	m_maxNameCharsReplaceString;
	//==================================================
	
	//==================================================
	public virtual void show(DataItem data, int position)
	{
		if(data.hasKey("isPlayer"))
		{
			if(data.get<bool>("isPlayer"))
			{
				// The Sprite assets only supply names; the atlas behind the UISprite must hold
				// sprites with those names.
				m_backgroundSprite.spriteName = m_playerTextureBackground.name;
			}
			else
			{
				m_backgroundSprite.spriteName = m_normalTextureBackground.name;
			}
		}
		else
		{
			m_backgroundSprite.spriteName = m_normalTextureBackground.name;
		}		
		
		m_rank.text = position.ToString();
		gameObject.SetActive(true);
		
		// The avatar is assigned in the callback, so the image may change after show has returned.
		DataController.instance.getPlayerAvatarTexture(data, (Texture2D texture) => {
			m_image.mainTexture = texture;
		});
		
		if(data.hasKey("name"))
		{
			m_name.text = data.get<String>("name");
			// Names longer than m_maxNameChars are cut and the replacement text appended: with 5
			// and "..", "abcdefgh" becomes "abcde..".
			if(m_name.text.Length > m_maxNameChars)
			{
				m_name.text = m_name.text.Substring(0, m_maxNameChars) + m_maxNameCharsReplaceString;
			}
		}
		else
		{
			// Cleared so a reused row does not keep an earlier name.
			m_name.text = string.Empty;
		}
		
		m_value.text = data.getValueString();
	}
	//==================================================
	
	//==================================================
	public void hide()
	{
		gameObject.SetActive(false);
	}
	//==================================================		
}
