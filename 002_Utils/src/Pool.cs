/*
 * Keeps every instance made from one prefab and hands out the first inactive one, creating a new
 * instance only when all are active. Active state is the only marker of use: the caller must
 * activate a returned object, or the next request returns the same one again, and it frees an
 * object by deactivating it or through resetPool.
 */
using UnityEngine;
using System.Collections.Generic;

public class Pool<T> where T : MonoBehaviour
{
	//==================================================
	private GameObject 		m_prefab;
	private List<T>    		m_objectList;
	private Transform		m_parent;
	//==================================================
	
	//==================================================
	public Pool(GameObject prefab, Transform parent = null)
	{
		m_prefab = prefab;
		m_parent = parent;
		m_objectList = new List<T>();
	}
	//==================================================
	
	//==================================================
	public T getObjectFromPool()
	{
		T preferredObject = null;
		
		int i = 0;
		while(preferredObject == null && i < m_objectList.Count)
		{
			if(!m_objectList[i].gameObject.activeSelf)
			{
				preferredObject = m_objectList[i];
			}
			else
			{
				i++;
			}
		}
		
		if(preferredObject == null)
		{
			// The prefab must carry a T component, since the result of GetComponent is stored and
			// returned as it is.
			preferredObject = ((GameObject)MonoBehaviour.Instantiate(m_prefab)).GetComponent<T>();
			m_objectList.Add(preferredObject);
		}

		// Reparented on every request, including reuse, so an object moved elsewhere comes back
		// under the pool's parent.
		preferredObject.transform.parent = m_parent;

		return preferredObject;
	}
	//==================================================

	//==================================================
	public void resetPool()
	{
		foreach(T obj in m_objectList)
		{
			obj.gameObject.SetActive(false);
		}
	}
	//==================================================
	
	//==================================================
	public void deleteObjectsInPool()
	{
		foreach(T obj in m_objectList)
		{
			// Destroyed at once rather than at frame end, and the list is cleared so destroyed
			// entries are never handed out.
			MonoBehaviour.DestroyImmediate(obj.gameObject);
		}
		
		m_objectList.Clear();
	}
	//==================================================
}
