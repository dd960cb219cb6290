/*
 * Mirrors GameController for the game screen. Start sets the singleton, runs the virtual load, and
 * shows developingLevel when developing or else deactivates until show. hide calls the virtual
 * reset before deactivating.
 */
using UnityEngine;

public class GameGUIController : MonoBehaviour {

	public const string HOWTOPLAYSHOWED_KEY = "HOWTOPLAYSHOWED_KEY";

	public static GameGUIController instance;

	public bool developing;
	public int developingLevel;

	private bool m_isLoaded;
	private int m_currentLevel;

	void Start() {

		m_isLoaded	= false;
		instance	= this;
		load();
		m_isLoaded	= true;
		
		if(developing) {
			show(developingLevel);
		}
		else {
			gameObject.SetActive(false);
		}
	}

	public virtual void show(int level=0) {

		if(!gameObject.activeSelf)
			gameObject.SetActive(true);

		m_currentLevel = level;
	}

	public virtual void load() {

	}

	public void hide() {

		reset();
		gameObject.SetActive(false);
	}

	public virtual void reset() {

	}

	public bool isLoaded() {
		
		return m_isLoaded;
	}

	public void showHowToPlay() {

		HowToPlayController.instance.show();
	}
}
