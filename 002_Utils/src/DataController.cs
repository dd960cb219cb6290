/*
 * Keeps each level's best result in EncryptedPlayerPrefs and a per-level table of players' data,
 * keyed by player id, in a JSON file. Both are kept in step through MainNetworkController. Start
 * sizes every array by GameController's level count, so GameController.instance must already be
 * set. While logged in and connected, Update re-sends levels flagged for synchronising. Every
 * timeToLoadPlayersData seconds it also downloads players' data, adopts a better remote score of
 * the local player, saves the file and calls the listeners. DataItem is a string-keyed bag whose
 * ordering and display text come from static delegates.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;

public class DataController : MonoBehaviour {
	
	public static DataController instance;

	public const string PLAYERDATAITEM_ID	= "id";

	public const string PLAYERSDATA_FILENAME	= "PlayersData.txt";
	public const string PLAYERSDATA_SAVED		= "PLAYERDATASAVED";
	public const string GAMESPLAYED_KEY			= "GAMESPLAYED";
	public const string BESTRESULT_KEY			= "BESTRESULT_LEVEL_";
	public const string MUSTSYNCHRONIZE_KEY		= "MUSTSYNCHRONIZE_LEVEL_";

	public Texture2D defaultPlayerTexture;
	public float timeToLoadPlayersData = 15f;

	private float timer;
	private bool m_isLoaded;
	private bool m_isInitialized;
	private bool m_synchronizing;
	private bool m_downloadingData;
	private DataItem[] m_bestResult;
	private Dictionary<string, DataItem>[] m_playersData;
	private List<Action> onDataChangeListeners;

	void Awake() {
		onDataChangeListeners = new List<Action>();
	}

	void Start () {

		m_isInitialized	= false;
		m_isLoaded	= false;
		instance	= this;
		m_synchronizing		= false;
		m_downloadingData	= false;
		loadBestResults();
		// The timer starts at the threshold, so the first connected Update with a positive
		// deltaTime downloads at once.
		timer = timeToLoadPlayersData;

		m_playersData = new Dictionary<string, DataItem>[GameController.instance.getLevelCount()];
		for(int i=0; i<m_playersData.Length; i++) {
			m_playersData[i] = new Dictionary<string, DataItem>();
		}
		loadPlayersData();

		m_isLoaded	= true;
	}

	void Update() {

		if(MainNetworkController.instance != null && MainNetworkController.instance.isLogged() && MainNetworkController.instance.isConnected()) {

			timer += Time.deltaTime;

			/* Uploading offline results added */
			for(int i=0; i<GameController.instance.getLevelCount(); i++) {
				// Hands the stored best back to addResult with upload on. m_synchronizing then
				// stays true until the send callback, which holds off the remaining flagged levels
				// to later frames.
				if(!m_synchronizing && EncryptedPlayerPrefs.hasKey(MUSTSYNCHRONIZE_KEY + i)) {
					addResult(getBestResult(i), i, true);
				}
			}

			/* Players data updating */
			if(timer > timeToLoadPlayersData) {

				timer = 0f;
				m_downloadingData = true;
				// Nothing stops a second request while this one is pending, apart from the timer
				// reset to 0 above.
				MainNetworkController.instance.getPlayersData((Dictionary<string, DataItem>[] playersData) => {

					m_downloadingData = false;
					for(int i=0; i<playersData.Length; i++) {
						if(playersData[i] != null) {
							string myId = MainNetworkController.instance.getPlayerId();
							// Only a remote score of this player that compares strictly better is
							// adopted, and it is not uploaded because it came from the server.
							if(playersData[i].ContainsKey(myId) && playersData[i][myId].compareTo(getBestResult(i)) > 0) {
								addResult(playersData[i][myId], i, false);
							}
							// A null level entry leaves the previous table for that level in
							// place.
							m_playersData[i] = playersData[i];
						}
					}
					// The file is written before listeners run, so they see both memory and disk
					// updated.
					savePlayersData();
					foreach(Action onChangeAction in onDataChangeListeners) {
						onChangeAction.Invoke();
					}
				});
			}
		}
	}

	public void init() {

		// Guards against calling checkLogin more than once.
		if(!m_isInitialized)
		{
			MainNetworkController.instance.checkLogin();
			m_isInitialized = true;
		}
	}

	public void addOnDataChangeListener(Action newListenerAction) {

		onDataChangeListeners.Add(newListenerAction);
	}

	public void connectNetwork() {

		MainNetworkController.instance.login();
	}

	public bool isLogged() {

		return MainNetworkController.instance.isLogged();
	}

	public bool isLogging() {
		
		return MainNetworkController.instance.isLogging();
	}

	public bool isConnected() {

		return MainNetworkController.instance.isConnected();
	}

	public bool isUpdating() {

		return m_downloadingData || m_synchronizing;
	}

	public bool isLoaded() {

		return m_isLoaded;
	}

	/// <summary>
	/// No bounds check; a level outside 0 to count-1 throws.
	/// </summary>
	public DataItem getBestResult(int level=0) {

		return m_bestResult[level];
	}

	public void setBestResult(DataItem result, int level=0) {

		m_bestResult[level] = result;
		saveBestResult(result, level);
	}

	public int getGamesPlayedCount() {

		return EncryptedPlayerPrefs.getInt(GAMESPLAYED_KEY, 0);
	}

	public string getPlayerId() {

		return MainNetworkController.instance.getPlayerId();
	}

	public string getPlayerName() {
		
		return MainNetworkController.instance.getPlayerName();
	}

	public void getPlayerData(Action<DataItem> onGetPlayerData) {

		MainNetworkController.instance.getPlayerData(onGetPlayerData);
	}

	public Dictionary<string, DataItem> getLevelPlayersData(int level=0) {

		return m_playersData[level];
	}

	/// <summary>
	/// Sorted best first, since the comparison is reversed (data2 against data1).
	/// </summary>
	public List<DataItem> getLevelPlayersDataOrdered(int level=0) {

		List<DataItem> levelPlayersDataOrdered = new List<DataItem>();
		foreach(KeyValuePair<string, DataItem> playerData in m_playersData[level]) {
			if(!playerData.Value.hasKey(PLAYERDATAITEM_ID)) {
				// This writes the id into the stored item itself, so the next savePlayersData also
				// stores it as an "id_string" field.
				playerData.Value.set(PLAYERDATAITEM_ID, playerData.Key);
			}
			levelPlayersDataOrdered.Add(playerData.Value);
		}
		levelPlayersDataOrdered.Sort(delegate(DataItem data1, DataItem data2) {
			return data2.compareTo(data1);
		});
		return levelPlayersDataOrdered;
	}

	public void addPlayedGame() {

		EncryptedPlayerPrefs.setInt(GAMESPLAYED_KEY, EncryptedPlayerPrefs.getInt(GAMESPLAYED_KEY, 0)+1);
	}

	/// <summary>
	/// A result is kept when it compares equal or better than the stored best; ties replace it.
	/// When upload is requested, a failed send or a logged-out state sets the level's sync flag,
	/// which Update retries.
	/// </summary>
	public void addResult(DataItem result, int level=0, bool uploadResult=true) {

		if(result.compareTo(m_bestResult[level]) >= 0) {

			setBestResult(result, level);
			if(uploadResult) {

				m_synchronizing = true;
				if(MainNetworkController.instance.isLogged()) {
		
					MainNetworkController.instance.sendResult(level, result, (bool sent) => {

						if(sent) {
							EncryptedPlayerPrefs.deleteKey(MUSTSYNCHRONIZE_KEY + level);
							// Pushing the timer past the threshold makes the next connected Update
							// fetch fresh data.
							timer = timeToLoadPlayersData + 1f;
						} else {
							EncryptedPlayerPrefs.setInt(MUSTSYNCHRONIZE_KEY + level, 1);
						}
						m_synchronizing = false;
					});
				}
				else {
					EncryptedPlayerPrefs.setInt(MUSTSYNCHRONIZE_KEY + level, 1);
					m_synchronizing = false;
				}
			}
		}
		else {
			// Clears the flag even though this call never set it.
			m_synchronizing = false;
		}
	}

	public void sendNotification(string userId, string message) {

		if(MainNetworkController.instance.isLogged()) {

			MainNetworkController.instance.sendNotification(userId, message);
		}
	}

	/// <summary>
	/// Downloads the "image" URL unless "defaultImage" is true; otherwise it passes
	/// defaultPlayerTexture to the callback if there is one.
	/// </summary>
	public void getPlayerAvatarTexture(DataItem playerData, Action<Texture2D> onGetPlayerAvatarTexture=null) {

		if(playerData.hasKey("image")) {
			if(!playerData.hasKey("defaultImage") || !playerData.get<bool>("defaultImage")) {
				Utils.Image.downloadImage(playerData.get<string>("image"), onGetPlayerAvatarTexture, true);
			} else if(onGetPlayerAvatarTexture != null) {
				onGetPlayerAvatarTexture(defaultPlayerTexture);
			}
		} else if(onGetPlayerAvatarTexture != null) {
			onGetPlayerAvatarTexture(defaultPlayerTexture);
		}
	}

	/// <summary>
	/// Reads the layout saveBestResult writes: a comma-separated name list under
	/// BESTRESULT_LEVEL_&lt;i&gt;KEYS, and each value under
	/// BESTRESULT_LEVEL_&lt;i&gt;KEY_&lt;name&gt;_&lt;type&gt;. For example, an int "score" on
	/// level 2 is read from BESTRESULT_LEVEL_2KEY_score_int. A name with no stored value under any
	/// of the four suffixes is skipped.
	/// </summary>
	private void loadBestResults() {

		m_bestResult		= new DataItem[GameController.instance.getLevelCount()];
		for(int i=0; i<m_bestResult.Length; i++) {

			// A level with nothing saved keeps an empty DataItem as its best.
			m_bestResult[i] = new DataItem();
			if(EncryptedPlayerPrefs.hasKey(BESTRESULT_KEY + i + "KEYS")) {

				string[] keys = EncryptedPlayerPrefs.getString(BESTRESULT_KEY + i + "KEYS").Split(',');
				foreach(string key in keys) {
					
					string levelKey = BESTRESULT_KEY + i + "KEY_" + key;
					if(EncryptedPlayerPrefs.hasKey(levelKey + "_int")) {
						m_bestResult[i].set(key.Replace("_int", string.Empty), EncryptedPlayerPrefs.getInt(levelKey + "_int"));
					} else if(EncryptedPlayerPrefs.hasKey(levelKey + "_float")) {
						m_bestResult[i].set(key.Replace("_float", string.Empty), EncryptedPlayerPrefs.getFloat(levelKey + "_float"));
					} else if(EncryptedPlayerPrefs.hasKey(levelKey + "_bool")) {
						m_bestResult[i].set(key.Replace("_bool", string.Empty), EncryptedPlayerPrefs.getInt(levelKey + "_bool") == 0 ? false : true);
					} else if(EncryptedPlayerPrefs.hasKey(levelKey + "_string")) {
						m_bestResult[i].set(key.Replace("_string", string.Empty), EncryptedPlayerPrefs.getString(levelKey + "_string"));
					}
				}
			}
		}
	}

	private void saveBestResult(DataItem result, int level) {

		// Field names must not contain commas, or loadBestResults would split them into separate
		// names.
		string keys = string.Empty;
		foreach(KeyValuePair<string, object> data in result.getDictionary()) {
			if(keys.Length > 0) {
				keys += "," + data.Key;
			} else {
				keys += data.Key;
			}
			if(data.Value is int) {
				EncryptedPlayerPrefs.setInt(BESTRESULT_KEY + level + "KEY_" + data.Key + "_int", (int) data.Value);
			} else if(data.Value is float) {
				EncryptedPlayerPrefs.setFloat(BESTRESULT_KEY + level + "KEY_" + data.Key + "_float", (float) data.Value);
			} else if(data.Value is bool) {
				EncryptedPlayerPrefs.setInt(BESTRESULT_KEY + level + "KEY_" + data.Key + "_bool", (bool) data.Value ? 1 : 0);
			} else {
				EncryptedPlayerPrefs.setString(BESTRESULT_KEY + level + "KEY_" + data.Key + "_string", (string) data.Value);
			}
		}
		// Values from an earlier result that this one lacks stay in prefs but are left out of the
		// list, so they are not read back.
		EncryptedPlayerPrefs.setString(BESTRESULT_KEY + level + "KEYS", keys);
	}

	/// <summary>
	/// File layout is a JSON array with one object per level. Each object is keyed by player id,
	/// and every field name carries a type suffix. Without the saved flag or the file, the empty
	/// dictionaries from Start remain, as they do for levels the file lacks; levels beyond the
	/// level count are ignored.
	/// </summary>
	private void loadPlayersData() {

		if(EncryptedPlayerPrefs.hasKey(PLAYERSDATA_SAVED) && File.Exists(Application.persistentDataPath + Path.DirectorySeparatorChar + PLAYERSDATA_FILENAME)) {

			// The file's root must be a JSON array, or the cast fails.
			SimpleJSON.JSONArray levelArray = (SimpleJSON.JSONArray) SimpleJSON.JSONNode.LoadFromFile(Application.persistentDataPath + Path.DirectorySeparatorChar + PLAYERSDATA_FILENAME);
			for(int i=0; i<levelArray.Count && i<m_playersData.Length; i++) {
				Dictionary<string, DataItem> levelData = new Dictionary<string, DataItem>();
				foreach(string key in levelArray[i].Keys) {
					DataItem dataItem = new DataItem();
					foreach(string dataKey in levelArray[i][key].Keys) {
						// Fields whose names end in none of the four suffixes are dropped.
						if(dataKey.EndsWith("_int")) {
							dataItem.set(dataKey.Replace("_int", string.Empty), levelArray[i][key][dataKey].AsInt);
						} else if(dataKey.EndsWith("_float")) {
							dataItem.set(dataKey.Replace("_float", string.Empty), levelArray[i][key][dataKey].AsFloat);
						} else if(dataKey.EndsWith("_bool")) {
							dataItem.set(dataKey.Replace("_bool", string.Empty), levelArray[i][key][dataKey].AsBool);
						} else if(dataKey.EndsWith("_string")) {
							dataItem.set(dataKey.Replace("_string", string.Empty), levelArray[i][key][dataKey].Value);
						}
					}
					levelData.Add(key, dataItem);
				}
				m_playersData[i] = levelData;
			}
		}
	}

	/// <summary>
	/// Writes every level in index order, because loadPlayersData maps array position to level.
	/// </summary>
	private void savePlayersData() {

		SimpleJSON.JSONArray levelArray = new SimpleJSON.JSONArray();
		for(int i=0; i<m_playersData.Length; i++) {
			SimpleJSON.JSONClass levelClass = new SimpleJSON.JSONClass();
			foreach(KeyValuePair<string, DataItem> data in m_playersData[i]) {
				SimpleJSON.JSONClass dataClass = new SimpleJSON.JSONClass();
				foreach(KeyValuePair<string, object> keyValue in data.Value.getDictionary()) {
					if(keyValue.Value is int) {
						dataClass[keyValue.Key + "_int"].AsInt = (int) keyValue.Value;
					} else if(keyValue.Value is float) {
						dataClass[keyValue.Key + "_float"].AsFloat = (float) keyValue.Value;
					} else if(keyValue.Value is bool) {
						dataClass[keyValue.Key + "_bool"].AsBool = (bool) keyValue.Value;
					} else {
						dataClass[keyValue.Key + "_string"] = (string) keyValue.Value;
					}
				}
				levelClass.Add(data.Key, dataClass);
			}
			levelArray.Add(levelClass);
		}
		levelArray.SaveToFile(Application.persistentDataPath + Path.DirectorySeparatorChar + PLAYERSDATA_FILENAME);
		// Only the key's presence is checked, so the stored 0 has no meaning of its own.
		EncryptedPlayerPrefs.setInt(PLAYERSDATA_SAVED, 0);
	}
}
			
/// <summary>
/// A string-keyed value bag shared by best results and players' data; only int, float, bool and
/// string values survive saving.
/// </summary>
public class DataItem {

	/// <summary>
	/// When unset, compareTo returns 0 for every pair, so addResult accepts every result and
	/// sorting leaves no defined order.
	/// </summary>
	public static Func<DataItem, DataItem, int> comparerFunction;

	public static Func<DataItem, string> getStringValueFunction;

	private Dictionary<string, object> m_table;

	/// <summary>
	/// A dictionary passed in becomes the table itself, so changes through either reference show in
	/// both.
	/// </summary>
	public DataItem(Dictionary<string, object> data=null) {

		if(data == null)
			m_table = new Dictionary<string, object>();
		else
			m_table = data;
	}

	public void set(string key, object obj) {

		// Dictionary.Add throws on an existing key, so replacing a value needs delete first.
		m_table.Add (key, obj);
	}

	public void delete(string key) {
		
		m_table.Remove (key);
	}

	public T get<T>(string key) {

		// Throws if the key is missing. Unboxing also needs the exact stored type, so an int read
		// with get<float> throws.
		return (T) m_table [key];
	}

	public bool hasKey(string key) {

		return m_table.ContainsKey (key);
	}

	public Dictionary<string, object> getDictionary() {

		return m_table;
	}

	public int compareTo(DataItem result) {

		if(comparerFunction != null) {

			return comparerFunction(this, result);
		}
		return 0;
	}

	public string getValueString() {

		if(getStringValueFunction != null) {
			
			return getStringValueFunction(this);
		}
		return string.Empty;
	}

	public override string ToString() {

		// Begins with the object's hash code, then one tab-indented key and value per line.
		string output = GetHashCode () + "{\n";
		foreach(KeyValuePair<string, object> data in m_table) {
			output += "\t" + data.Key + ": " + data.Value + "\n";
		}
		output += "\n}";

		return output;
	}
}
