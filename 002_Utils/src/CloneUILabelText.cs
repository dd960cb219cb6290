/*
 * Mirrors the source label's text onto the target label every frame, assigning only when the two
 * strings differ so an unchanged text is not set again.
 */
using UnityEngine;

public class CloneUILabelText : MonoBehaviour
{
	//================================================== Componentes
	public UILabel m_sourceLabel;
	public UILabel m_targetLabel;
	//==================================================
	
	//==================================================
	void Update ()
	{
		if(!m_sourceLabel.text.Equals(m_targetLabel.text))
		{
			m_targetLabel.text = m_sourceLabel.text;
		}
	}
	//==================================================
}
