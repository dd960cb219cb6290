/*
 * Popup that, after a result, checks whether the logged-in player has passed someone on a level's
 * ordered player list and offers to send that player a brag notification. configurePosibleBrag
 * finds the player's own index and the first entry the result beats, fills in the labels and
 * avatars, and sets m_mustShow. checkShow must come after it, because it opens the popup only when
 * that flag is set. onClickBrag sends the message with the player's name put in.
 */
using UnityEngine;
using System.Collections.Generic;

public class BragController : PopUp
{
	// dialog
	public static BragController instance;
	public UIButton m_bragButton;
	public UILabel m_upPlayerPositionLabel;
	public UILabel m_downPlayerPositionLabel;
	public UITexture m_upPlayerImageTexture;
	public UITexture m_downPlayerImageTexture;
	public UILabel m_downPlayerName;
	public AudioClip m_beatedOponentClip;

	public string m_bragMessageNameKey;
	public string m_bragMessage;

	private bool m_mustShow;

	private bool m_isLoaded;

	private int m_currentPosition;
	private int m_nextPosition;
	private string m_playerId;
	private string m_playerName;

	private string m_braggedPlayerId;

	// Use this for initialization
	void Start ()
	{
		m_isLoaded = false;
		instance = this;

		// hide
		m_mustShow = false;

		m_isLoaded = true;
		// The popup starts hidden and opens only through checkShow.
		gameObject.SetActive (false);
	}

	public void configurePosibleBrag (DataItem result, int level = 0)
	{
		if (DataController.instance.isLogged ()) {
			int index = 0;
			// -1 means not found, both for the player's own entry and for a beaten entry.
			m_nextPosition = m_currentPosition = -1;
			List<DataItem> levelPlayersOrdered = DataController.instance.getLevelPlayersDataOrdered (level);
			if (levelPlayersOrdered.Count > 0) {
				m_playerId = DataController.instance.getPlayerId ();
				// now ordered
				// buscamos la posición del player actual
				index = 0;
				// Linear search that stops at the first entry whose id matches the player.
				while (index < levelPlayersOrdered.Count && m_currentPosition == -1) {
					if (levelPlayersOrdered [index].hasKey ("id") && levelPlayersOrdered [index].get<string> ("id").Equals (m_playerId)) {
						m_currentPosition = index;
					} else {
						index++;
					}
				}

				// buscamos el próximo elemento al que le hemos ganado
				index = 0;
				// Finds the first index whose entry the result beats, meaning compareTo returns
				// more than zero.
				while (index < levelPlayersOrdered.Count && m_nextPosition == -1) {
					if (result.compareTo (levelPlayersOrdered [index]) > 0) {
						m_nextPosition = index;
					} else {
						index++;
					}
				}

				// si hemos encontrado si estamos en la lista y el elemento al que le hemos ganado, mostramos el cuadro
				if (
					(m_currentPosition == -1 && m_nextPosition != -1)
					||
					(m_currentPosition != -1 && m_nextPosition != -1 && m_nextPosition < m_currentPosition)) {
					// The popup is shown when the player is not on the list but beats someone, or
					// is on it and beats someone above their current index. The labels are
					// one-based: the player takes the beaten entry's place and that entry moves
					// down one, so index 2 gives "3" above and "4" below.
					m_upPlayerPositionLabel.text = "" + (m_nextPosition + 1);
					m_downPlayerPositionLabel.text = "" + (m_nextPosition + 2);
					m_downPlayerName.text = levelPlayersOrdered [m_nextPosition].get<string> ("name");
					m_playerName = DataController.instance.getPlayerName ();
					m_braggedPlayerId = levelPlayersOrdered [m_nextPosition].get<string> ("id");
					// The avatars load through callbacks, so the textures may appear after the
					// popup is already shown.
					DataController.instance.getPlayerData ((DataItem data) => {
						DataController.instance.getPlayerAvatarTexture (data, (Texture2D texture) => {
							// top
							m_upPlayerImageTexture.mainTexture = texture;
						});		
					});
					DataController.instance.getPlayerAvatarTexture (levelPlayersOrdered [m_nextPosition], (Texture2D texture) => {
						// bottom
						m_downPlayerImageTexture.mainTexture = texture;
					});
					m_mustShow = true;
				} else {
					m_mustShow = false;
				}
			} else {
				m_mustShow = false;
			}
		} else {
			m_mustShow = false;
		}
	}

	public void checkShow ()
	{
		// chekeo 
		if (m_mustShow) {
			// The sound action is set only when none exists, so an action assigned earlier is
			// kept.
			if (m_showEndAction == null && m_beatedOponentClip != null) {
				m_showEndAction = () => {
					SoundController.instance.play (m_beatedOponentClip, 1);
				};
			}
			m_bragButton.enabled = true;
			show ();
		}

	}

	public void onClickClose ()
	{
		// Clicks are ignored unless m_canBeUsed is set.
		if (m_canBeUsed) {
			hide ();
		}
	}

	public void onClickBrag ()
	{
		if (m_canBeUsed) {
			if (DataController.instance.isLogged ()) {
				// Every occurrence of m_bragMessageNameKey in the message is replaced with the
				// player's name.
				DataController.instance.sendNotification (m_braggedPlayerId, m_bragMessage.Replace (m_bragMessageNameKey, m_playerName));
			}
			hide ();
		}
	}

	public bool isLoaded ()
	{
		return m_isLoaded;
	}
}
