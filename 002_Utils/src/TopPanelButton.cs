using UnityEngine;

public class TopPanelButton : MonoBehaviour {

	/// <summary>
	/// The label.
	/// </summary>
	public UILabel m_label;

	/// <summary>
	/// The button.
	/// </summary>
	public UIButton m_button;

	/// <summary>
	/// The connect string.
	/// </summary>
	public string m_connectString;

	/// <summary>
	/// The invite friends string.
	/// </summary>
	public string m_inviteFriendsString;

	/// <summary>
	/// The minimum click time.
	/// </summary>
	public float m_minClickTime;

	/// <summary>
	/// The timer.
	/// </summary>
	private float m_timer;

	/// <summary>
	/// The state of the current.
	/// </summary>
	private State m_currentState;

	private enum State {
		EMPTY,
		CONNECTED,
		DISCONECTED,
		CONNECTING
	}

	// Use this for initialization
	void Awake () {
		// Starting at the threshold makes the first Update refresh the state immediately.
		m_timer = m_minClickTime;
		m_currentState = State.EMPTY;
	}
	
	// Update is called once per frame
	void Update () {
		// Login state is polled only every m_minClickTime seconds rather than every frame.
		if (m_timer >= m_minClickTime)
		{
			m_timer = 0;
			if (DataController.instance.isLogged())
			{
				// Logged takes priority over logging when both are reported.
				updateState(State.CONNECTED);
			}
			else if (DataController.instance.isLogging())
			{
				updateState(State.CONNECTING);
			}
			else
			{
				updateState(State.DISCONECTED);
			}
		}
		else
		{
			m_timer += Time.deltaTime;
		}
	}

	/// <summary>
	/// On click function from UIEditor is called when the button is pressed.
	/// </summary>
	public void onClickButton() {
		switch (m_currentState)
		{
		case State.CONNECTED:
			MainNetworkController.instance.inviteFriends();
			break;
		case State.DISCONECTED:
			DataController.instance.connectNetwork();
			break;
		// Clicks are ignored while connecting, matching the disabled button.
		case State.CONNECTING:
			break;
		}
	}

	/// <summary>
	/// Updates the state.
	/// </summary>
	/// <param name="newState">New state.</param>
	private void updateState(State newState) {
		// Label and button are only touched when the state actually changes.
		if (m_currentState != newState)
		{
			m_currentState = newState;

			switch (m_currentState)
			{
			case State.CONNECTED:
				m_label.text = m_inviteFriendsString;
				m_button.isEnabled = true;
				break;
			case State.DISCONECTED:
				m_label.text = m_connectString;
				m_button.isEnabled = true;
				break;
			case State.CONNECTING:
				m_label.text = m_connectString;
				m_button.isEnabled = false;
				break;
			}
		}
	}

}
