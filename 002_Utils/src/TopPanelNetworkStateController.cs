/*
 * Shows the data source's connection state each frame as a sprite and label: updating or updated
 * while connected, offline when disconnected, not loaded or not logged in. The indicator object is
 * activated once loaded and logged in and is not hidden again here; before then only its sprite
 * and text are set.
 */
using UnityEngine;

public class TopPanelNetworkStateController : MonoBehaviour
{
	//================================================== Componentes
	public GameObject m_networkStateIndicator;
	public UISprite   m_indicatorSprite;
	public UILabel	  m_indicatorLabel;
	public string     m_updatedStateText;
	public string	  m_updatingStateText; 
	public string	  m_offlineStateText;
	public Sprite	  m_updatedStateSprite;
	public Sprite	  m_updatingStateSprite; 
	public Sprite	  m_offlineStateSprite;
	//==================================================

	//==================================================
	void Start ()
	{
	}
	//==================================================
	
	//==================================================
	void Update ()
	{
		// Nothing happens until the data controller instance exists.
		if(DataController.instance != null)
		{
			if(DataController.instance.isLoaded() && DataController.instance.isLogged())
			{
				if(!m_networkStateIndicator.activeSelf)
				{
					m_networkStateIndicator.gameObject.SetActive(true);
				}
				
				if(DataController.instance.isConnected())
				{
					// Updating takes priority over updated, and both apply only while connected.
					if(DataController.instance.isUpdating())
					{
						m_indicatorSprite.spriteName = m_updatingStateSprite.name;
						m_indicatorLabel.text = m_updatingStateText;
					}
					else
					{
						m_indicatorSprite.spriteName = m_updatedStateSprite.name;						
						m_indicatorLabel.text = m_updatedStateText;
					}
				}
				else
				{
					m_indicatorSprite.spriteName = m_offlineStateSprite.name;
					m_indicatorLabel.text = m_offlineStateText;
				}
			}
			else
			{
				m_indicatorSprite.spriteName = m_offlineStateSprite.name;
				m_indicatorLabel.text = m_offlineStateText;
			}
		}
	}
	//==================================================
}
