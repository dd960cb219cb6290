/*
 * Decides when Chartboost interstitial and rewarded video ads may be shown, based on games played
 * and elapsed time. Start turns off auto-caching, requests a GameOver interstitial, requests a
 * rewarded video only while the reward key is not stored, and sets the next ad play from the
 * stored play count. Update advances a timer up to the time threshold. The configure methods hook
 * SDK events that track load state and call the caller's action. showInterstitialAd either shows
 * and recaches an ad or reports back false at once.
 */
using UnityEngine;
using ChartboostSDK;

public class AdsController : MonoBehaviour
{
	public static AdsController instance;

	public int m_playsToShowAdd;
	public float m_timeToShowAdd;

	public static string ADSHOWEDINGAME_KEY = "addShowedInPlay";
	public static string VIDEOREWARD_KEY = "videoRewardSeen";

	private bool m_isLoaded;
	private bool m_isAddLoaded;
	private bool m_isRewardVideoLoaded;

	private bool m_mustCacheRewardVideo;

	private int m_nextPlayToShowAd;
	private System.Action<bool> m_endShowingInterstitialAction;
	private System.Action<bool> m_endShowingRewardVideo;

	private float m_timer;

	// Use this for initialization
	void Start ()
	{
		m_isLoaded = false;

		instance = this;
		m_isAddLoaded = false;

		Chartboost.setAutoCacheAds (false);
		Chartboost.cacheInterstitial (CBLocation.GameOver);
		if (!EncryptedPlayerPrefs.hasKey (VIDEOREWARD_KEY)) {
			if(!Chartboost.hasRewardedVideo(CBLocation.Default)){
				Debug.Log("Reward video cache request...");
				Chartboost.cacheRewardedVideo(CBLocation.Default);
			}
		}

		if (EncryptedPlayerPrefs.hasKey (ADSHOWEDINGAME_KEY)) {
			// The count stored at the last shown ad plus the interval gives the next ad play; with
			// a stored 7 and an interval of 3, the next ad is due at game 10.
			m_nextPlayToShowAd = EncryptedPlayerPrefs.getInt (ADSHOWEDINGAME_KEY) + m_playsToShowAdd;
		} else {
			m_nextPlayToShowAd = m_playsToShowAdd;
		}

		m_isLoaded = true;
	}

	void Update ()
	{
	
		// The timer stops once it reaches the threshold, so the time condition stays met until
		// showInterstitialAd resets it.
		if (m_timer < m_timeToShowAdd) {
			m_timer += Time.deltaTime;
		
		}
	}

	public void configureEndInterstitial (System.Action<bool> endShowingInterstitialAction)
	{
		m_endShowingInterstitialAction = endShowingInterstitialAction;
		// Dismissing an interstitial reports false; only a completed rewarded video reports true.
		Chartboost.didDismissInterstitial += (CBLocation obj) => {
			endShowingInterstitialAction (false);
		};
		Chartboost.didCacheInterstitial += (CBLocation adLocation) => {
			m_isAddLoaded = true;
		};
		Chartboost.didFailToLoadInterstitial += (CBLocation arg1, CBImpressionError arg2) => {
			m_isAddLoaded = false;
		};
	}

	public void configureEndRewardVideo (System.Action<bool> endShowingRewardVideo)
	{
		m_endShowingRewardVideo = endShowingRewardVideo;
		Chartboost.didCloseRewardedVideo += (CBLocation obj) => {
			m_endShowingRewardVideo(false);
		};
		Chartboost.didCacheRewardedVideo += (CBLocation adLocation) => {
			Debug.Log("Reward video has been download");
			m_isRewardVideoLoaded = true;
		};
		Chartboost.didFailToLoadRewardedVideo += (CBLocation adLocation, CBImpressionError arg2) => {
			Debug.Log("Reward video fail to download");
			m_isRewardVideoLoaded = false;
		};
		Chartboost.didCompleteRewardedVideo += (CBLocation location, int reward) => {
			// Once this key is stored, showInterstitialAd never shows an ad again and Start stops
			// caching rewarded videos.
			EncryptedPlayerPrefs.setInt(VIDEOREWARD_KEY, 0);
			m_endShowingRewardVideo(true);
		};
	}

	public void showInterstitialAd ()
	{
		// An ad needs a cached interstitial, no stored reward key, and either enough games or
		// enough time. With the next ad due at 10, 9 games played and the timer short, the else
		// branch runs.
		if (m_isAddLoaded && !EncryptedPlayerPrefs.hasKey(VIDEOREWARD_KEY)
			&& ((DataController.instance.getGamesPlayedCount () >= m_nextPlayToShowAd) || m_timer >= m_timeToShowAdd)) {
			m_timer = 0;
			EncryptedPlayerPrefs.setInt (ADSHOWEDINGAME_KEY, DataController.instance.getGamesPlayedCount ());
			m_nextPlayToShowAd = DataController.instance.getGamesPlayedCount () + m_playsToShowAdd;
			Chartboost.showInterstitial (CBLocation.GameOver);
			// The shown ad is used up, so a new one is requested at once; didCacheInterstitial
			// sets the flag back to true.
			m_isAddLoaded = false;
			Chartboost.cacheInterstitial (CBLocation.GameOver);
		} else {
			if (!m_isAddLoaded) {
				Chartboost.cacheInterstitial (CBLocation.GameOver);
			}
			// The callback also runs when no ad is shown, so the caller's flow goes on either way.
			if(m_endShowingInterstitialAction != null){
				m_endShowingInterstitialAction(false);
			}
		}

	}

	public void showVideoReward ()
	{
		Chartboost.showRewardedVideo(CBLocation.Default);
	}

	public bool isVideoRewardComplete ()
	{
		// This is true once a completed rewarded video has stored the key, not while a video is
		// playing.
		return EncryptedPlayerPrefs.hasKey (VIDEOREWARD_KEY);
	}

	public bool isVideoRewardReady ()
	{
		return m_isRewardVideoLoaded;
	}

	public bool isLoaded ()
	{
		return m_isLoaded;
	}
}
