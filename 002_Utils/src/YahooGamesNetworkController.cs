using UnityEngine;
using System.Collections.Generic;
using PlayerIOClient;
using System;

/// <summary>
/// Holds the backend client and room connection, reconnects after drops, and exchanges results over
/// room messages.
/// </summary>
public class YahooGamesNetworkController : MonoBehaviour {

	/// <summary>
	/// Field delimiter key data to send to the server
	/// </summary>
	public const string FIELD_DELIMITER = "#";

	/// <summary>
	/// The save level data key
	/// </summary>
	public const string SAVE_LEVEL_DATA = "saveLevelData";
	
	/// <summary>
	/// The get players data key
	/// </summary>
	public const string GET_PLAYERS_DATA= "getPlayersData";

	/// <summary>
	/// The server level key
	/// </summary>
	public const string SERVER_LEVEL_KEY ="level";

	/// <summary>
	/// The server levels key
	/// </summary>
	public const string SERVER_LEVELS_KEY ="levels";
	
	/// <summary>
	/// The server player identifier key
	/// </summary>
	public const string SERVER_PLAYERID_KEY ="playerId";

	/// <summary>
	/// Yahoo games identifier
	/// </summary>
	public string m_YgnGameId;

	/// <summary>
	/// Yahoo games room type
	/// </summary>
	public string m_YgnRoomType;

	/// <summary>
	/// Active testing server
	/// </summary>
	public bool m_testing;

	/// <summary>
	/// Testing server.
	/// </summary>
	public string m_testingServer = "127.0.0.1";

	/// <summary>
	/// Testing port.
	/// </summary>
	public int m_testingPort = 8184;

	/// <summary>
	/// Reference notifications controller
	/// </summary>
	public NotificationsNetworkController m_notificationNetworkController;

	private bool m_isLoaded;
	private bool m_isLogged;
	private bool m_isNotificationRegistered;
	private bool m_isRegisteringEndPoint;
	private Action<bool> m_onLoginAction;
	private Client m_client;
	private Connection m_connection;
	private Action<bool> m_onSendResultAction;
	private Action<Dictionary<string, DataItem>>[] m_onGetPlayersDataAction;
	private Action<Dictionary<string, DataItem>[]> m_onGetAllPlayersDataAction;
	private string m_endPointType;
	private string m_lastFacebookAccessToken;
	private bool m_logging;
	private float m_reconectionTimer;
	public float m_reconnectionMinTime;


	// Use this for initialization
	void Start () {
		m_isLoaded = false;
		m_isLogged = false;
		m_isNotificationRegistered = false;
		m_isRegisteringEndPoint = false;
		m_client = null;
		m_reconectionTimer = 0;
		// One pending callback slot per level, indexed by level number, so level must be within 0
		// to level count minus 1.
		m_onGetPlayersDataAction = new Action<Dictionary<string, DataItem>>[GameController.instance.getLevelCount()];
		// The endpoint type is fixed to the Android push service.
		m_endPointType = NotificationsNetworkController.ENDPOINTTYPE_ANDROID;
		m_isLoaded = true;
	}

	/// <summary>
	/// Update this instance.
	/// </summary>
	void Update () {
		// Endpoint registration waits until login, a live client and a push id all exist, and
		// m_isRegisteringEndPoint keeps it from firing every frame.
		if(!m_isNotificationRegistered && 
		   !m_isRegisteringEndPoint && 
		   m_isLogged && 
		   !m_isNotificationRegistered && 
		   m_client != null && 
		   m_notificationNetworkController.isLoaded() &&
		   m_notificationNetworkController.hasId())
		{
			m_isRegisteringEndPoint = true;
			
			m_client.Notifications.Refresh(delegate() {
				
				// Re-registering is skipped when the backend already lists this device id,
				// avoiding duplicate endpoints.
				if (!containsRegisterEndPoint(m_client.Notifications.MyEndpoints, m_notificationNetworkController.getId())) {
					// Register this device to receive notifications
					m_client.Notifications.RegisterEndpoint(m_endPointType, m_notificationNetworkController.getId(), null, true, delegate() {
						//SUCCESS
							m_isRegisteringEndPoint = false;
							m_isNotificationRegistered = true;
					}, delegate(PlayerIOError error) {
						//ERROR
						Debug.LogError("YGN register endpoint error: " + error.Message);
						m_isRegisteringEndPoint = false;
						m_isNotificationRegistered = false;
					});
				}
				else
				{
						m_isRegisteringEndPoint = false;
						m_isNotificationRegistered = true;
				}
			}, delegate(PlayerIOError error) { 
				//We couldn't refresh the list of endpoints, so we just cancel
				Debug.LogError("YGN register endpoint error: " + error.Message);
				m_isRegisteringEndPoint = false;
				m_isNotificationRegistered = false;
			});
		}

		//SI HEM FET LOGIN ABANS I ARA ESTAS DESCONECTAT,RECONNECTEM.
		if (m_isLogged && (m_connection == null || (m_connection != null && !m_connection.Connected)))
		{
			if (!m_logging)
			{
				m_reconectionTimer += Time.deltaTime;
				// Retries at most once per m_reconnectionMinTime seconds to avoid hammering the
				// server.
				if (m_reconectionTimer > m_reconnectionMinTime)
				{
					m_reconectionTimer = 0;
					// Reconnect attempts pass false so a failed retry keeps the logged state and
					// retrying continues.
					login(false, (bool logged)=>{Debug.Log("Trying reconnect logged :" + logged);});
				}
			}
		}
	}

	/// <summary>
	/// Login the specified facebookAccessToken and onLoginAction.
	/// </summary>
	/// <param name="facebookAccessToken">Facebook access token.</param>
	/// <param name="onLoginAction">On login action.</param>
	public void login(string facebookAccessToken, Action<bool> onLoginAction = null) {
		// The token is stored so later reconnects can reuse it without the social dialog.
		m_lastFacebookAccessToken = facebookAccessToken;
		login(true, onLoginAction);
	}

	/// <summary>
	/// Login with the last facebook access token.
	/// </summary>
	/// <param name="removeLoggedIfFail">Clear the logged state if the login fails.</param>
	/// <param name="onLoginAction">On login action.</param>
	private void login(bool removeLoggedIfFail, Action<bool> onLoginAction = null) {
		m_logging = true;
		m_onLoginAction = onLoginAction;
		
		PlayerIO.QuickConnect.FacebookOAuthConnect(m_YgnGameId, m_lastFacebookAccessToken, string.Empty, null, 
		                                           delegate(Client client) {
			m_client = client;

			Dictionary<string, string> joinData = new Dictionary<string, string>();
			// Join data always reports the platform as Android.
			joinData.Add("platform","ANDROID");
			if (m_testing)
			{
				//Connect to development server
				m_client.Multiplayer.DevelopmentServer = new ServerEndpoint(m_testingServer, m_testingPort);
			}

			// Any previous connection is closed before joining so only one room connection
			// delivers messages.
			if (m_connection != null)
			{
				m_connection.Disconnect();
			}

			client.Multiplayer.CreateJoinRoom(null, m_YgnRoomType, true, new Dictionary<string, string>(),joinData,
			                                  delegate(Connection connection) {
				m_connection = connection;
				// Removing first ensures the handler is attached exactly once even if the same
				// connection object is reused.
				m_connection.OnMessage -= handleMessage; //safety.
				m_connection.OnMessage += handleMessage;
				m_isLogged = true;

				if (m_onLoginAction != null)
				{
					m_onLoginAction(true);
				}
				m_logging = false;
			}, delegate(PlayerIOError error) {
				//Disconnected
				Debug.LogError("YGN connection error: " + error.Message);
				m_client = null;
				m_connection = null;

				// Only a user-initiated login clears m_isLogged on failure; reconnect failures
				// keep it so retries continue.
				if (removeLoggedIfFail)
				{
					m_isLogged = false;
				}
				
				if (m_onLoginAction != null)
				{
					m_onLoginAction(false);
				}
				m_logging = false;
			});
		},
		                                           delegate(PlayerIOError error) {
			//Handle authentication error.
			Debug.LogError("YGN connection error: " + error.ErrorCode);
			m_client = null;
			m_connection = null;

			if (removeLoggedIfFail)
			{
				m_isLogged = false;
			}

			if (m_onLoginAction != null)
			{
				m_onLoginAction(false);
			}
			m_logging = false;
		});
	}

	/// <summary>
	/// Sends the result.
	/// </summary>
	/// <param name="resultId">Result identifier.</param>
	/// <param name="onSendResultAction">On result action.</param>
	public void sendResult(int level, DataItem resultData, Action<bool> onSendResultAction) {
		if (m_isLogged && m_client != null && m_connection != null)
		{
			m_client.BigDB.LoadMyPlayerObject(delegate(DatabaseObject data) {

				// The stored player object is loaded first so a result is only sent when it beats
				// the saved one for that level.
				if (shouldOverride(data,resultData,level))
				{
					List<object> parameters = new List<object>();

					List<object> values = new List<object>();

					parameters.Add(SERVER_LEVEL_KEY);
					values.Add(level);

					foreach (KeyValuePair<string, object> entry in resultData.getDictionary())
					{
						parameters.Add(entry.Key);
						values.Add(entry.Value);
					}

					// Message layout is: field names, "#", then values in the same order, e.g.
					// level, stars, #, 3, 2.
					parameters.Add(FIELD_DELIMITER);
					parameters.AddRange(values);

					m_connection.Send(SAVE_LEVEL_DATA, parameters.ToArray());
					// Only one save callback is kept; a second save before the server reply
					// replaces the first, whose callback never fires.
					m_onSendResultAction = onSendResultAction;
				}
				else
				{
					m_onSendResultAction = null;
					// A result that does not beat the stored one still reports success.
					onSendResultAction(true);
				}
			}, delegate(PlayerIOError error) {
				// The stored player object could not be loaded, so nothing was sent.
				onSendResultAction(false);
			});
		}
		else
		{
			onSendResultAction(false);
		}
	}
	
	/// <summary>
	/// Sends the notification.
	/// </summary>
	/// <param name="userId">User identifier.</param>
	/// <param name="message">Message.</param>
	public void sendNotification(string userId, string message) {
		if (m_isLogged && m_client != null && m_connection != null)
		{
			m_client.Notifications.Send(m_notificationNetworkController.createNotifications(userId,message),delegate()
			{
				Debug.Log("YGN notification : sent");
			}, delegate(PlayerIOError error)
			{
				Debug.Log("YGN notification error: " + error.Message);
			});
		};
	}

	/// <summary>
	/// Gets the players data.
	/// </summary>
	/// <param name="ids">Identifiers.</param>
	/// <param name="fields">Fields.</param>
	/// <param name="onGetPlayersData">On get players data.</param>
	public void getPlayersData(int level, List<string> ids, List<string> fields, Action<Dictionary<string, DataItem>> onGetPlayersData) {
		if (m_isLogged && m_client != null && m_connection != null)
		{
			// Callbacks are stored per level, so a newer request for the same level replaces the
			// pending one.
			m_onGetPlayersDataAction[level] = onGetPlayersData;

			List<object> parameters = new List<object>();
			
			// Layout sent is: level, ids, "#", fields; an empty field list still sends the
			// delimiter.
			parameters.Add(level);
			
			for (int i=0; i<ids.Count; i++)
			{
				parameters.Add(ids[i]);
			}
			
			parameters.Add(FIELD_DELIMITER);
			
			for (int i=0; i<fields.Count; i++)
			{
				parameters.Add(fields[i]);
			}

			
			m_connection.Send(GET_PLAYERS_DATA, parameters.ToArray());
		};

	
	}

	/// <summary>
	/// Gets all players data.
	/// </summary>
	/// <param name="ids">Identifiers.</param>
	/// <param name="fields">Fields.</param>
	/// <param name="onGetAllPlayersData">On get all players data.</param>
	public void getAllPlayersData(List<string> ids, List<string> fields, Action<Dictionary<string, DataItem>[]> onGetAllPlayersData) {
		if (m_isLogged && m_client != null && m_connection != null)
		{
			m_onGetAllPlayersDataAction = onGetAllPlayersData;
			
			List<object> parameters = new List<object>();
			
			// Level -1 is sent in place of a real level for the all-levels request.
			parameters.Add(-1);
			
			for (int i=0; i<ids.Count; i++)
			{
				parameters.Add(ids[i]);
			}
			
			parameters.Add(FIELD_DELIMITER);
			
			for (int i=0; i<fields.Count; i++)
			{
				parameters.Add(fields[i]);
			}
			
			m_connection.Send(GET_PLAYERS_DATA, parameters.ToArray());
		};
	}

	/// <summary>
	/// Gets the player identifier.
	/// </summary>
	/// <returns>The player identifier.</returns>
	public string getPlayerId() {
		if (m_isLogged && m_client != null)
		{
			return m_client.ConnectUserId;
		}

		return null;
	}

	/// <summary>
	/// Handles the message.
	/// </summary>
	/// <param name="sender">Sender.</param>
	/// <param name="message">Message.</param>
	void handleMessage(object sender, PlayerIOClient.Message message) {
		
		//Identify with game message
		if (message.Type.Equals(SAVE_LEVEL_DATA))
		{
			filterSaveResultMessage(message);
		}
		else if (message.Type.Equals(GET_PLAYERS_DATA))
		{
			filterPlayersDataMessage(message);
		}
	}

	/// <summary>
	/// Determines whether this instance is loaded.
	/// </summary>
	/// <returns><c>true</c> if this instance is loaded; otherwise, <c>false</c>.</returns>
	public bool isLoaded() {
		return m_isLoaded && m_notificationNetworkController.isLoaded();
	}

	/// <summary>
	/// Determines whether this instance is logged.
	/// </summary>
	/// <returns><c>true</c> if this instance is logged; otherwise, <c>false</c>.</returns>
	public bool isLogged() {
		return m_isLogged;
	}

	/// <summary>
	/// Determines whether this instance is connected.
	/// </summary>
	/// <returns><c>true</c> if this instance is connected; otherwise, <c>false</c>.</returns>
	public bool isConnected() {
		return m_connection != null && m_connection.Connected;
	}

	/// <summary>
	/// Filters the save result message.
	/// </summary>
	/// <param name="message">Message.</param>
	private void filterSaveResultMessage(PlayerIOClient.Message message) {
		// Save replies carry no data; the callback is cleared so a later reply cannot trigger it
		// twice.
		if (m_onSendResultAction != null)
		{
			m_onSendResultAction(true);
			m_onSendResultAction = null;
		}
	}

	/// <summary>
	/// Filters the players data message
	/// </summary>
	/// <param name="message">Message.</param>
	private void filterPlayersDataMessage(PlayerIOClient.Message message) {
		// Reply layout per record is: field names, "#", values, "#"; each second delimiter closes
		// one record.
		Dictionary<string, DataItem>[] playersDataPerLevel = new Dictionary<string, DataItem>[GameController.instance.getLevelCount()];

		for (int i=0; i< playersDataPerLevel.Length; i++)
		{
			playersDataPerLevel[i] = new Dictionary<string, DataItem>();
		}

		List<string> fieldsAux = new List<string>();
		List<object> valuesAux = new List<object>();
		bool fieldMode = false;
		List<int> levelsReceived = new List<int>();



		for (int i=0; i<message.Count; i++)
		{
			if (message[(uint)i] is string && ((string)message[(uint)i]).Equals(YahooGamesNetworkController.FIELD_DELIMITER))
			{
				if (fieldMode)
				{
					fieldMode = false;
					DataItem currentData = new DataItem();
					for (int j=0; j< fieldsAux.Count; j++)
					{
						// Names and values pair up by position, so a record with more names than
						// values would throw here.
						currentData.set(fieldsAux[j], valuesAux[j]);
					}

					int level = currentData.get<int>(SERVER_LEVEL_KEY);
					if (!levelsReceived.Contains(level))
					{
						levelsReceived.Add(level);
					}
					
					string playerId = currentData.get<string>(SERVER_PLAYERID_KEY);
					currentData.delete(SERVER_LEVEL_KEY);					
					currentData.delete(SERVER_PLAYERID_KEY);
					// Each record must carry level and player id; both are removed so only result
					// fields remain.
					playersDataPerLevel[level][playerId] = currentData;

					fieldsAux.Clear();
					valuesAux.Clear();
					
				}
				else
				{	
					fieldMode = true;
				}
			}
			else
			{
				if (fieldMode)
				{
					valuesAux.Add(message[(uint)i]);
				}
				else
				{
					fieldsAux.Add((string)message[(uint)i]);
				}
			}
		}

		for (int i=0; i< playersDataPerLevel.Length; i++)
		{
			// Only levels present in the reply fire their per-level callback, and the callbacks
			// stay registered.
			if (levelsReceived.Contains(i) && playersDataPerLevel[i] != null && m_onGetPlayersDataAction[i] != null)
			{
				m_onGetPlayersDataAction[i](playersDataPerLevel[i]);
			}
		}

		if (m_onGetAllPlayersDataAction != null)
		{
			// The all-levels callback serves one reply and is cleared, so a later reply for a
			// single level does not reach it.
			m_onGetAllPlayersDataAction(playersDataPerLevel);
			m_onGetAllPlayersDataAction = null;
		}
	}

	/// <summary>
	/// Should override the specified old data and current data.
	/// </summary>
	/// <param name="oldData">Old data.</param>
	/// <param name="currentData">Current data.</param>
	private bool shouldOverride(DatabaseObject oldData, DataItem currentData, int level) {
		// With no stored player, no levels entry, or no entry for this level, the new result
		// always wins.
		if (oldData != null)
		{
			DatabaseObject levels =(DatabaseObject) oldData[SERVER_LEVELS_KEY];
			
			if (levels != null && levels[level.ToString()] != null)
			{
				Dictionary<string, object> oldDataDict = new Dictionary<string, object>();
				
				foreach (KeyValuePair<string, object> entry in (DatabaseObject)levels[level.ToString()])
				{
					oldDataDict.Add(entry.Key,entry.Value);
				}
				
				// Saves only when compareTo reports the new result as strictly better; an equal
				// result is not sent.
				return currentData.compareTo(new DataItem(oldDataDict)) > 0;
			}

			return true;
		}
		
		return true;
	}

	/// <summary>
	/// Determines whether this instance contains register end point the specified list.
	/// </summary>
	/// <returns><c>true</c> if this instance contains register end point the specified list; otherwise, <c>false</c>.</returns>
	/// <param name="list">List.</param>
	/// <param name="endPointId">End point identifier.</param>
	private bool containsRegisterEndPoint(NotificationEndpoint[] list, string endPointId) {
		bool contains = false;
		if (list != null && list.Length > 0) {
			int i = 0;
			while (i < list.Length && !contains) 
			{
				// A null Identifier on any listed endpoint would throw here.
				if (list[i].Identifier.Equals(endPointId)) {
					contains = true;
				} 
				else 
				{
					i++;
				}
			}
		}
		
		return contains;
	}
}
