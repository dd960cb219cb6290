/*
 * Treats an ordered array of waypoint objects as a polyline and maps a fraction of its total
 * length to a point on it. configureWayPoints, run from Awake or by callers with a new array,
 * stores the cumulative distance at each waypoint; getPathPosition finds the segment holding the
 * requested distance and interpolates inside it, reading the waypoint transforms live. Moving
 * waypoints after configuration changes the returned points but not the stored lengths.
 */
using UnityEngine;

public class PointsPath : MonoBehaviour 
{
	//==================================================
	public GameObject[] m_wayPoints;
	//==================================================
	//==================================================
	public Color drawLinesColor;
	//==================================================
	//==================================================
	private float 	m_length;
	/// <summary>
	/// Cumulative distance from the first waypoint: for segments of 3 and 4 units it holds 0, 3, 7,
	/// and m_length is 7.
	/// </summary>
	private float[] m_pathLengths;
	private float	m_objectPathPosition;
	private int		m_objectPathIndex;
	//==================================================

	//==================================================
	private void Awake()
	{
		configureWayPoints(m_wayPoints);
	}
	//==================================================

	//==================================================
	public void configureWayPoints(GameObject[] wayPoints)
	{
		// With fewer than two waypoints nothing is stored, and any earlier configuration stays in
		// place.
		if(wayPoints.Length < 2)
		{
			Debug.LogError("Path must have 2 or more waypoints");
			return ;
		}
		
		m_wayPoints = wayPoints;
		m_length = 0;
		m_pathLengths = new float[wayPoints.Length];
		m_pathLengths[0] = 0;
		
		for(int i = 1; i < m_wayPoints.Length; i++)
		{
			m_length += Vector3.Distance(wayPoints[i-1].transform.position, wayPoints[i].transform.position);
			m_pathLengths[i] = m_length;
		}

	}
	//==================================================
	
	//==================================================
	public void setObjectInPath(GameObject obj, float unitaryPositionInPath)
	{
		obj.transform.position = getPathPosition(unitaryPositionInPath);
	}
	//==================================================

	//==================================================
	public Vector3 getPathPosition(float unitaryPositionInPath)
	{
		// Positions wrap into 0..1, so 1.25 samples the same point as 0.25 and -0.25 the same as
		// 0.75. An input of exactly 1 maps to the start.
		float distance = unitaryPositionInPath % 1 * m_length;
		if(distance < 0)
		{
			distance += m_length;
		}
		int pathSegment = m_wayPoints.Length-1;
		
		// Walks back from the last waypoint to the last one whose cumulative distance is at most
		// the target. Example with 0, 3, 7 and input 0.5: distance 3.5, index 2 holds 7 so step
		// back, index 1 holds 3, stop.
		while(m_pathLengths[pathSegment] > distance)
		{
			pathSegment--;
		}
		
		// Turns the distance into a fraction of that segment: (3.5 - 3) / (7 - 3) = 0.125 in the
		// example, which Lerp applies between waypoints 1 and 2.
		distance = (distance - m_pathLengths[pathSegment]) / (m_pathLengths[pathSegment+1] - m_pathLengths[pathSegment]);
		return Vector3.Lerp(m_wayPoints[pathSegment].transform.position, m_wayPoints[pathSegment+1].transform.position, distance);
	}	
	//==================================================

	//==================================================
	public float getLength()
	{
		return m_length;
	}
	//==================================================	
	
	//==================================================
	private void OnDrawGizmos()
	{
		Gizmos.color = drawLinesColor;
		
		// Null checks let the editor draw a partly filled array without errors.
		if(m_wayPoints != null)
		{
			for(int i = 1; i < m_wayPoints.Length; i++)
			{
				if(m_wayPoints[i]!=null && m_wayPoints[i-1]!=null)
				{
					Gizmos.DrawLine(m_wayPoints[i-1].transform.position, m_wayPoints[i].transform.position);
				}
			}
		}
	}
	//==================================================
}
