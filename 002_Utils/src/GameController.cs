/*
 * Base game loop that subclasses extend through load, tick, start and reset. Start sets the
 * singleton and runs load. It then either starts developingLevel at once or deactivates the object
 * until start turns it on. setBasicState only records the change; the next tick handles it once.
 * On GAMEOVER it shows ResultsController unless developing. hide runs reset before deactivating.
 */
using UnityEngine;

public class GameController : MonoBehaviour {

	public enum BasicState {EMPTY, PLAYING, GAMEOVER};

	public static GameController instance;

	public bool developing;
	public int developingLevel;
	public int m_levels;
	public string[] m_levelNames;

	protected BasicState m_state;
	protected bool m_statechanged;

	private int m_currentLevel;
	private bool m_isLoaded;
	private DataItem m_lastResult;

	void Start () {

		m_isLoaded = false;
		instance = this;
		load();
		m_isLoaded = true;

		if(developing) {
			start(developingLevel);
		}
		else {
			// While inactive, Update and so tick do not run.
			gameObject.SetActive(false);
		}
	}

	public virtual void load() {

	}

	void Update () {

		tick();
	}

	public virtual void tick() {

		// The changed flag makes each state's handling happen once, not every frame.
		if(m_statechanged) {
			switch(m_state)
			{
			case BasicState.PLAYING:
				m_statechanged = false;
				break;
			case BasicState.GAMEOVER:
				m_statechanged = false;
				if(!developing) {
					ResultsController.instance.show();
				}
				break;
			}
		}
	}

	public virtual void start(int level=0) {

		if(!gameObject.activeSelf)
			gameObject.SetActive(true);
		
		m_currentLevel = level;
		setBasicState(BasicState.PLAYING);
		if(!developing) {
			MenuController.instance.hide();
		}
	}

	public void hide() {

		reset();
		gameObject.SetActive(false);
	}

	public virtual void reset() {

	}

	public void setBasicState(BasicState newState) {

		m_state = newState;
		m_statechanged = true;
	}

	public int getLevelCount() {

		return m_levels;
	}

	public int getCurrentLevel() {

		return m_currentLevel;
	}

	public string getCurrentLevelName() {

		// m_levelNames needs an entry for every level index that start can receive.
		return m_levelNames[m_currentLevel];
	}

	public int getPoints() {

		return 0;
	}

	public DataItem getResult() {

		return m_lastResult;
	}

	public void setResult(DataItem newResult) {

		m_lastResult = newResult;
	}

	public bool isLoaded() {

		return m_isLoaded;
	}
}
