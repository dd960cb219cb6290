using UnityEngine;

public class ParkourStarTopPanelItemController : TopPanelItemController {

	/// <summary>
	/// Result star gameObject
	/// </summary>
	public GameObject m_star;

	/// <summary>
	/// Result label value star position
	/// </summary>
	public float m_resultStarsLabelPositionX;

	/// <summary>
	/// Result label value percentage position
	/// </summary>
	public float m_resultPercentageLabelPositionX;

	/// <summary>
	/// Show the specified data and position.
	/// </summary>
	/// <param name="data">Data.</param>
	/// <param name="position">Position.</param>
	public override void show(DataItem data, int position) {
		base.show(data, position);
		
		// A value containing "%" is shown as a percentage without the star icon; otherwise it is a
		// star count.
		if (m_value.text.Contains("%"))
		{
			m_star.gameObject.SetActive(false);
			m_value.transform.localPosition = new Vector3(m_resultPercentageLabelPositionX,m_value.transform.localPosition.y, m_value.transform.localPosition.z);
		}
		else
		{
			m_star.gameObject.SetActive(true);
			m_value.transform.localPosition = new Vector3(m_resultStarsLabelPositionX,m_value.transform.localPosition.y, m_value.transform.localPosition.z);
		}
	}
}
