using UnityEngine;

/// <summary>
/// Logs joystick up or down once, then resets so the same input is not reported every frame.
/// </summary>
public class TestScript : MonoBehaviour {

	public JostickController m_jostick;

	/// <summary>
	/// Awake this instance.
	/// </summary>
	void Awake () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (m_jostick.up()) {	
			Debug.Log("Up");
			m_jostick.reset();
		}
		
		if (m_jostick.down()) {	
			Debug.Log("Down");
			m_jostick.reset();
		}
	}

}
