using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

/// <summary>
/// Coordinates the social sign-in with the game backend sign-in; both sub-controllers must be
/// loaded before any login is attempted.
/// </summary>
public class MainNetworkController : MonoBehaviour {

	/// <summary>
	/// Global constant to identify isPlayer DataItem key
	/// </summary>
	public const string ISPLAYER_KEY = "isPlayer";

	/// <summary>
	/// Global constant to identify loggedBefore key
	/// </summary>
	public const string LOGGEDBEFORE_KEY = "LOGGED_KEY";

	/// <summary>
	/// Global reference to network controller
	/// </summary>
	public static MainNetworkController instance;

	/// <summary>
	/// Facebook network controller
	/// </summary>
	public FacebookNetworkController m_facebookController;

	/// <summary>
	/// Yahoo games network controller
	/// </summary>
	public YahooGamesNetworkController m_ygnController;

	/// <summary>
	/// Whether the player is logged in
	/// </summary>
	private bool m_isLogged;

	/// <summary>
	/// Whether a login is in progress
	/// </summary>
	private bool m_isLogging;

	/// <summary>
	/// Initialization method
	/// </summary>
	private void Awake () {
		instance = this;
		m_isLogged = false;
		m_isLogging = false;
	}

	/// <summary>
	/// Check login
	/// </summary>
	public void checkLogin() {
		// Auto-login only runs after a successful login has been recorded, so a first launch never
		// opens the social dialog by itself.
		if (EncryptedPlayerPrefs.hasKey(LOGGEDBEFORE_KEY)) {
			StartCoroutine(loginCoroutine());
		}
	}


	private IEnumerator loginCoroutine()
	{
		// Waits frame by frame until both controllers finish their Start; login() would silently
		// do nothing before that.
		while (!m_facebookController.isLoaded() || 
		       !m_ygnController.isLoaded())
		{
			yield return null;
		}

		login();
	}

	/// <summary>
	/// Login
	/// </summary>
	public void login() {
		// m_isLogging guards against a second tap starting a parallel login chain while callbacks
		// are pending.
		if (!m_isLogging) 
		{
			if (m_facebookController.isLoaded() &&
			    m_ygnController.isLoaded())
			{
				// Skips the whole chain when the backend is already logged and connected;
				// m_isLogged is left unchanged in that case.
				if (!m_ygnController.isLogged() ||
				    !m_ygnController.isConnected())
				{
					m_isLogged = false;
					m_isLogging = true;
					
					m_facebookController.login((bool fbLoginSuccess) => {
						if (fbLoginSuccess)
						{
							// The backend login needs the access token, so it may only start
							// inside the successful social login callback.
							m_ygnController.login(m_facebookController.getAccessToken(), (bool ygnLoginSuccess)=> {
								if (ygnLoginSuccess)
								{
									m_isLogged = true;
									m_isLogging = false;
									// Marks that a login succeeded once, which lets checkLogin
									// reconnect automatically on later launches.
									EncryptedPlayerPrefs.setInt(LOGGEDBEFORE_KEY,1);
								}
								else
								{
									Debug.LogWarning("YAHOO GAMES NETWORK LOGIN FAILED");
									m_isLogged = false;
									m_isLogging = false;
								}
							});
						}
						else
						{
							Debug.LogWarning("FACEBOOK LOGIN FAILED");
							m_isLogged = false;
							m_isLogging = false;
						}
					});
				}
			}
		}
	}

	/// <summary>
	/// Sends the result.
	/// </summary>
	/// <param name="level">Level.</param>
	/// <param name="result">Result.</param>
	public void sendResult(int level, DataItem result, Action<bool> onSendResult) {
		if (m_isLogged)
		{
			// Results are dropped with a false callback when not logged, so callers must handle
			// offline play themselves.
			m_ygnController.sendResult(level, result, onSendResult);
		}
		else
		{
			onSendResult(false);
		}
	}

	/// <summary>
	/// Sends the notification.
	/// </summary>
	/// <param name="userId">User identifier.</param>
	/// <param name="message">Message.</param>
	public void sendNotification(string userId, string message) {
		if (m_isLogged)
		{
			m_ygnController.sendNotification(userId, message);
		}
	}

	/// <summary>
	/// Gets the players data.
	/// </summary>
	/// <param name="onGetPlayersData">On get players data.</param>
	public void getPlayersData(Action<Dictionary<string, DataItem>[]> onGetPlayersData) {
		m_facebookController.getFacebookFriendsList((Dictionary<string, Dictionary<string,object>> facebookFriends) => {
			string[] keys = new string[facebookFriends.Keys.Count];
			facebookFriends.Keys.CopyTo(keys,0);
			List<string> ids = new List<string>(keys);
			
			for (int i=0; i< ids.Count; i++)
			{
				// Backend user ids carry an "fb" prefix on the social id, e.g. "123" becomes
				// "fb123".
				ids[i] = "fb" + ids[i];
			}
			
			// Adds the local player so their own results come back in the same per-level arrays.
			ids.Add(m_ygnController.getPlayerId());
			
			m_ygnController.getAllPlayersData(ids, new List<string>(),(Dictionary<string, DataItem>[] ygnPlayersData) => {
				
				
				for (int i=0; i< ygnPlayersData.Length; i++)
				{
					if (ygnPlayersData[i] != null)
					{
						
						string playerId;
						
						//set different datas from different networks and set isPlayer bool
						foreach (KeyValuePair<string, DataItem> entry in ygnPlayersData[i])
						{
							// Substring(2) strips the "fb" prefix to look the id back up in the
							// social friends map; any key shorter than two characters would throw
							// here.
							if (facebookFriends.ContainsKey(entry.Key.Substring(2)))
							{
								entry.Value.set(MainNetworkController.ISPLAYER_KEY,false);
								foreach (KeyValuePair<string, object> facebookEntry in facebookFriends[entry.Key.Substring(2)])
								{
									entry.Value.set(facebookEntry.Key,facebookEntry.Value);
								}
							}
						}
						
						// The local player is flagged true and filled from the player's own social
						// data, overriding the friend merge above.
						playerId = "fb" +m_facebookController.getUserId();
						
						if (ygnPlayersData[i].ContainsKey(playerId))
						{
							Dictionary<string, object> facebookData = m_facebookController.getUserData();
							ygnPlayersData[i][playerId].set(MainNetworkController.ISPLAYER_KEY,true);
							foreach (KeyValuePair<string, object> facebookEntry in facebookData)
							{
								ygnPlayersData[i][playerId].set(facebookEntry.Key,facebookEntry.Value);
							}
						}
					}
				}
				
				
				//Return
				onGetPlayersData(ygnPlayersData);
			});
		});
	}

	/// <summary>
	/// Gets the player identifier.
	/// </summary>
	/// <returns>The player identifier.</returns>
	public string getPlayerId() {
		if (m_facebookController.getUserId() != null)
		{
			return "fb" + m_facebookController.getUserId();
		}
		
		// Returns an empty string rather than null when no social user is known.
		return string.Empty;
	}

	/// <summary>
	/// Gets the name of the player.
	/// </summary>
	/// <returns>The player name.</returns>
	public string getPlayerName() {
		if (m_facebookController.getUserName() != null)
		{
			return m_facebookController.getUserName();
		}
		
		return string.Empty;
	}

	/// <summary>
	/// Gets the player data.
	/// </summary>
	/// <param name="onGetPlayerData">Data.</param>
	public void getPlayerData(Action<DataItem> onGetPlayerData) {
		m_facebookController.getUserData((Dictionary<string , object> data) => {
			onGetPlayerData(new DataItem(data));
		});
	}

	/// <summary>
	/// Shows the invite friends dialog.
	/// </summary>
	public void inviteFriends() {
		m_facebookController.inviteFriends();
	}

	/// <summary>
	/// Determines whether this instance is logged.
	/// </summary>
	/// <returns><c>true</c> if this instance is logged; otherwise, <c>false</c>.</returns>
	public bool isLogged() {
		return m_isLogged;
	}

	/// <summary>
	/// Determines whether this instance is logging.
	/// </summary>
	/// <returns><c>true</c> if this instance is logging; otherwise, <c>false</c>.</returns>
	public bool isLogging() {
		return m_isLogging;
	}

	/// <summary>
	/// Determines whether this instance is connected.
	/// </summary>
	/// <returns><c>true</c> if this instance is connected; otherwise, <c>false</c>.</returns>
	public bool isConnected() {
		return m_ygnController.isConnected();
	}
}
