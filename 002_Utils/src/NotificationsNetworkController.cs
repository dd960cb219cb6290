using UnityEngine;
using System.Collections.Generic;
using PlayerIOClient;
using System;

/// <summary>
/// Registers the device with the push service and builds the per-platform notification payloads
/// sent through the backend.
/// </summary>
public class NotificationsNetworkController : MonoBehaviour {

	/// <summary>
	/// Global constants
	/// </summary>
	public const string REGISTRATIONID_KEY = "registrationId";

	/// <summary>
	/// Global constants
	/// </summary>
	public const string ENDPOINTTYPE_ANDROID = "google-cloud-messaging";

	/// <summary>
	/// Global constants
	/// </summary>
	public const string ENDPOINTTYPE_IOS = "ios-push-notifications";

	/// <summary>
	/// Global constants
	/// </summary>
	public const string TITLEGCM_KEY = "title";

	/// <summary>
	/// Global constants
	/// </summary>
	public const string SUBTITLEGCM_KEY = "subtitle";

	/// <summary>
	/// Global constants
	/// </summary>
	public const string TICKETTEXTGCM_KEY = "tickerText";

	/// <summary>
	/// Global constants
	/// </summary>
	public const string VIBRATEGCM_KEY = "vibrate";

	/// <summary>
	/// Global constants
	/// </summary>
	public const string SOUNDGCM_KEY = "sound";

	/// <summary>
	/// Global constants
	/// </summary>
	public const string MESSAGEIPN_KEY = "alert";

	/// <summary>
	/// Global constants
	/// </summary>
	public const string BADGEIPN_KEY = "badge";

	/// <summary>
	/// Global constants
	/// </summary>
	public const string SOUNDIPN_KEY = "sound";

	/// <summary>
	/// Google cloud messaging sender identifier
	/// </summary>
	public string m_gcmSenderId;

	/// <summary>
	/// Notifications title
	/// </summary>
	public string m_notificationsTitle;

	/// <summary>
	/// Enable disable notifications vibration
	/// </summary>
	public bool m_notificationVibration;

	/// <summary>
	/// Enable disable notifications sound
	/// </summary>
	public bool m_notificationSound;

	private string m_registrationId;
	private bool m_isLoaded;

	// Use this for initialization
	private void Start () {
		m_isLoaded = false;
		initNotificationsSystem();
		// Registration completes asynchronously, so loaded only means the handlers are attached,
		// not that an id exists yet.
		m_isLoaded = true;
	}
	
	// Update is called once per frame
	private void Update () {
	
	}

	/// <summary>
	/// Init notifications system
	/// </summary>
	private void initNotificationsSystem() 
	{
		m_registrationId = string.Empty;

		GoogleCloudMessagingManager.notificationReceivedEvent += (Dictionary<string, object> obj) =>
		{
			string notificationDebug = "NOTIFICATION:\n";
			foreach (var pair in obj)
			{
				notificationDebug += pair.Key + ":" + pair.Value + "\n";
			}
			
			Debug.Log (notificationDebug);
		};

		if (EncryptedPlayerPrefs.hasKey(REGISTRATIONID_KEY))
		{
			m_registrationId = EncryptedPlayerPrefs.getString(REGISTRATIONID_KEY);
		}

		// Because the expiry check always returns true, a fresh registration is requested on every
		// start even when an id is stored.
		if (!EncryptedPlayerPrefs.hasKey(REGISTRATIONID_KEY) || checkExpiredRegistrationId())
		{
			GoogleCloudMessagingManager.registrationSucceededEvent += (string registrationId) =>
			{
				// The new id replaces the stored one and is persisted for the next launch.
				m_registrationId = registrationId;
				EncryptedPlayerPrefs.setString(REGISTRATIONID_KEY, m_registrationId);
			};

			GoogleCloudMessaging.register(m_gcmSenderId);
		}
	}

	/// <summary>
	/// Determines whether this instance has identifier.
	/// </summary>
	/// <returns><c>true</c> if this instance has identifier; otherwise, <c>false</c>.</returns>
	public bool hasId() {
		// Empty means no registration id has arrived yet; the backend endpoint is only registered
		// once this is true.
		return !m_registrationId.Equals(string.Empty);
	}

	/// <summary>
	/// Gets the identifier.
	/// </summary>
	/// <returns>The identifier.</returns>
	public string getId() {
		return m_registrationId;
	}

	/// <summary>
	/// Gets the notification title.
	/// </summary>
	/// <returns>The notification title.</returns>
	public string getNotificationTitle() {
		return m_notificationsTitle;
	}

	/// <summary>
	/// Creates the notifications.
	/// </summary>
	/// <returns>The notifications.</returns>
	/// <param name="userId">User identifier.</param>
	/// <param name="message">Message.</param>
	public PlayerIOClient.Notification[] createNotifications(string userId, string message) {

		// One notification per platform endpoint type is sent for the same user, so delivery works
		// whichever device kind they registered.
		PlayerIOClient.Notification[] notifications = new PlayerIOClient.Notification[2];
		
		notifications[0] = new PlayerIOClient.Notification(userId,ENDPOINTTYPE_ANDROID);
		
		notifications[0].Set(TITLEGCM_KEY, m_notificationsTitle);
		notifications[0].Set(SUBTITLEGCM_KEY, message);
		notifications[0].Set(TICKETTEXTGCM_KEY, message);
		// The GCM payload expects string flags, "1" or "0", not booleans.
		notifications[0].Set(VIBRATEGCM_KEY, m_notificationVibration ? "1" : "0");
		notifications[0].Set(SOUNDGCM_KEY, m_notificationSound ? "1" : "0");
		
		notifications[1] = new PlayerIOClient.Notification(userId,ENDPOINTTYPE_IOS);
		
		notifications[1].Set(MESSAGEIPN_KEY, message);
		notifications[1].Set(BADGEIPN_KEY, "1");
		// The iOS sound key is only set when sound is on; leaving it out means a silent
		// notification.
		if (m_notificationSound) {
			notifications[1].Set(SOUNDIPN_KEY, "default");
		}

		return notifications;
	}

	/// <summary>
	/// Determines whether this instance is loaded.
	/// </summary>
	/// <returns><c>true</c> if this instance is loaded; otherwise, <c>false</c>.</returns>
	public bool isLoaded() {
		return m_isLoaded;
	}

	/// <summary>
	/// Checks whether the registration identifier has expired.
	/// </summary>
	/// <returns>Always <c>true</c>.</returns>
	private bool checkExpiredRegistrationId() {
		return true;
	}
	
}
