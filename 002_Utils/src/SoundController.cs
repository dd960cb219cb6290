using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Sound controller.
/// </summary>
public class SoundController : MonoBehaviour {

	/// <summary>
	/// The sync root.
	/// </summary>
	private static readonly object m_syncRoot = new object();

	/// <summary>
	/// The listener.
	/// </summary>
	public AudioListener listener;

	/// <summary>
	/// The instance.
	/// </summary>
	public static SoundController instance;

	/// <summary>
	/// The audio sources.
	/// </summary>
	private List<AudioSource> m_audioSources;

	/// <summary>
	/// The paused sources, kept for resume.
	/// </summary>
	private HashSet<AudioSource> m_pausedSources;

	/// <summary>
	/// The is loaded.
	/// </summary>
	private bool m_isLoaded;

	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start () {
		m_isLoaded = false;
		instance = this;
		m_audioSources = new List<AudioSource>();
		m_pausedSources = new HashSet<AudioSource>();
		m_isLoaded = true;
	}

	/// <summary>
	/// Play the specified clip and volume.
	/// </summary>
	/// <param name="clip">Clip.</param>
	/// <param name="volume">Volume.</param>
	public void play(AudioClip clip, float volume = 1.0f) {
		// Only play takes the lock; the other play methods share the pool without it.
		lock (m_syncRoot)
		{		
			AudioSource source = getFreeAudioSource();
			
			source.clip = clip;
			source.volume = volume;
			source.loop = false;
			
			playSource(source);
		}
	}

	/// <summary>
	/// Plaies the one shot.
	/// </summary>
	/// <param name="clip">Clip.</param>
	/// <param name="volume">Volume.</param>
	public void playOneShot(AudioClip clip, float volume = 1.0f) {
		// Reuses the source last holding this clip, even if it is playing, so repeat one-shots
		// stack on one source.
		AudioSource source = getClipAudioSource(clip);
		
		if (source == null) {
			source = getFreeAudioSource();
		}
		
		source.clip = clip;
		source.volume = volume;
		source.loop = false;
		
		source.PlayOneShot(clip,volume);
	}

	/// <summary>
	/// Plaies the loop.
	/// </summary>
	/// <param name="clip">Clip.</param>
	/// <param name="volume">Volume.</param>
	public void playLoop(AudioClip clip, float volume= 1.0f) {
		AudioSource source = getFreeAudioSource();
		
		source.clip = clip;
		source.volume = volume;
		source.loop = true;
		
		source.Play();
	}

	/// <summary>
	/// Plaies the at point.
	/// </summary>
	/// <param name="clip">Clip.</param>
	/// <param name="position">Position.</param>
	/// <param name="volume">Volume.</param>
	public void playAtPoint(AudioClip clip, Vector3 position, float volume = 1.0f) {
		AudioSource source = getFreeAudioSource();
		
		// Moves the pooled source's object, so the position persists when that source is reused
		// later.
		source.gameObject.transform.position = position;
		source.clip = clip;
		source.volume = volume;
		
		playSource(source);
	}

	/// <summary>
	/// Plaies the delayed.
	/// </summary>
	/// <param name="clip">Clip.</param>
	/// <param name="delayed">Delayed.</param>
	/// <param name="volume">Volume.</param>
	public void playDelayed(AudioClip clip, float delayed = 0, float volume = 1.0f) {
		AudioSource source = getFreeAudioSource();
		
		source.clip = clip;
		source.volume = volume;
		
		playSource(source,delayed);
	}

	/// <summary>
	/// Pause the specified clip.
	/// </summary>
	/// <param name="clip">Clip.</param>
	public void pause(AudioClip clip) {
		AudioSource clipSource = getClipAudioSource(clip);
		
		if (clipSource != null)
		{
			clipSource.Pause();
			m_pausedSources.Add(clipSource);
		}
	}

	/// <summary>
	/// Resume the specified clip.
	/// </summary>
	/// <param name="clip">Clip.</param>
	public void resume(AudioClip clip) {
		AudioSource clipSource = getClipAudioSource(clip);
		
		if (clipSource != null)
		{
			m_pausedSources.Remove(clipSource);
			clipSource.Play();
		}
	}

	/// <summary>
	/// Stop the specified clip.
	/// </summary>
	/// <param name="clip">Clip.</param>
	public void stop(AudioClip clip) {
		AudioSource clipSource = getClipAudioSource(clip);
		
		if (clipSource != null)
		{
			clipSource.Stop();
			m_pausedSources.Remove(clipSource);
			
			if (clipSource.loop)
			{
				clipSource.loop = false;
			}
		}
	}

	/// <summary>
	/// Sets the audio listener position.
	/// </summary>
	/// <param name="position">Position.</param>
	public void setAudioListenerPosition(Vector3 position) {
		listener.transform.position = position;
	}

	/// <summary>
	/// Gets the clip audio source.
	/// </summary>
	/// <returns>The clip audio source.</returns>
	/// <param name="clip">Clip.</param>
	private AudioSource getClipAudioSource(AudioClip clip) {
		AudioSource clipSource = null;
		int i=0;
		
		while (clipSource == null && i < m_audioSources.Count)
		{
			// A pooled source whose clip was never set would throw here; the first match wins even
			// if idle.
			if (m_audioSources[i].clip.Equals(clip)) {
				clipSource = m_audioSources[i];
			} 
			else 
			{				
				i++;
			}
		}

		return clipSource;
	}

	/// <summary>
	/// Gets the free audio source.
	/// </summary>
	/// <returns>The free audio source.</returns>
	private AudioSource getFreeAudioSource() {
		AudioSource freeSource = null;
		int i=0;
		
		while (freeSource == null && i < m_audioSources.Count)
		{
			// A paused source reports not playing, but it is kept for resume.
			if (!isSourcePlaying(m_audioSources[i]) && !m_pausedSources.Contains(m_audioSources[i])) {
				freeSource = m_audioSources[i];
			} 
			else 
			{				
				i++;
			}
		}
		
		if (freeSource == null) 
		{
			// The pool grows without limit when every source is busy; sources are never removed.
			GameObject sourceObject = new GameObject();
			sourceObject.name = "audioSource";
			sourceObject.transform.parent = transform;
			
			freeSource = sourceObject.AddComponent<AudioSource>();
			freeSource.playOnAwake = false;
			
			m_audioSources.Add(freeSource);
		}
		
		return freeSource;
	}

	/// <summary>
	/// Determines whether this instance is loaded.
	/// </summary>
	/// <returns><c>true</c> if this instance is loaded; otherwise, <c>false</c>.</returns>
	public bool isLoaded() {
		return m_isLoaded;
	}

	/// <summary>
	/// Determines whether this instance is source playing the specified source.
	/// </summary>
	/// <returns><c>true</c> if this instance is source playing the specified source; otherwise, <c>false</c>.</returns>
	/// <param name="source">Source.</param>
	private bool isSourcePlaying(AudioSource source) {
		return source.isPlaying;
	}

	/// <summary>
	/// Plays the source.
	/// </summary>
	/// <param name="source">Source.</param>
	/// <param name="delayed">Delayed.</param>
	private void playSource(AudioSource source,float delayed = 0) {
		// A zero delay plays at once; any other value defers start by that many seconds.
		if (delayed == 0) {
			source.Play();
		} 
		else 
		{
			source.PlayDelayed(delayed);
		}
	}
}
