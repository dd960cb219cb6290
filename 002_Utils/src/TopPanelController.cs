/*
 * Drives a per-level ranking panel: it chooses between a connect-info panel and the ranking list
 * from the data source's login state, and fills list rows from the ordered player data of the
 * current level. Start hides everything, subscribes loadData to data changes and loads once;
 * setCurrentLevel, used by the track selector, reloads for another level. Rows are created on
 * demand under the scroll view and reused, with extra rows hidden.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class TopPanelController : MonoBehaviour 
{
	//==================================================
	public TopPanelTrackSelector 	m_trackSelector;
	public GameObject 				m_connectInfoPanel;
	public GameObject 				m_topPanel;
	public List<TopPanelItemController> topPanelItems;
	//==================================================
	public GameObject m_scrollView;
	public GameObject m_topPanelItemPrefab;
	/// <summary>
	/// Rows are created in batches of this size; it must be positive, or the creation loop in
	/// loadData never ends.
	/// </summary>
	public int m_minItemsCreation;
	public float m_itemOffSetY;
	public float m_itemSizeY;
	//==================================================
	//==================================================
	private int	m_currentLevel;
	/// <summary>
	/// One slot per level, filled with the current level's data on every Update.
	/// </summary>
	private Dictionary<string, DataItem>[] 	m_playersDataLevel;
	private bool 							m_loadingData;
	//==================================================

	//==================================================
	public void load()
	{
		if(m_trackSelector != null)
		{
			// The selector is loaded only when the level count is not 1, and hidden either way
			// until loadData shows it.
			if(GameController.instance.m_levels != 1)
			{
				m_trackSelector.load();
			}

			m_trackSelector.hide();
		}
	}
	//==================================================
	
	//==================================================
	private void Start()
	{
		m_currentLevel = 0;
		m_playersDataLevel = new Dictionary<string, DataItem>[GameController.instance.getLevelCount()];
		m_connectInfoPanel.SetActive(true);
		foreach(TopPanelItemController item in topPanelItems)
		{
			item.hide();
		}
		m_topPanel.SetActive(false);
		DataController.instance.addOnDataChangeListener(() => { loadData();});
		loadData();
	}
	//==================================================
	
	//==================================================
	private void Update()
	{
		m_playersDataLevel[m_currentLevel] = DataController.instance.getLevelPlayersData(m_currentLevel);

		// Once logged in, both panels are forced to the logged-in state each frame; while logging
		// in only the connect info is hidden.
		if(DataController.instance.isLogged())
		{
			if(m_connectInfoPanel.activeSelf)
			{
				m_connectInfoPanel.SetActive(false);
			}
			
			if(!m_topPanel.activeSelf)
			{
				m_topPanel.SetActive(true);
			}			
		}
		else
		{
			if(DataController.instance.isLogging())
			{
				if(m_connectInfoPanel.activeSelf)
				{
					m_connectInfoPanel.SetActive(false);
				}	
			}
		}
	}
	//==================================================

	//==================================================
	public void loadData()
	{
		// Guards against reentry, such as a data-change notification raised while this load is
		// still running.
		if(!m_loadingData)
		{
			m_loadingData = true;
			
			if(m_trackSelector != null)
			{
				if(DataController.instance.isLogged() || DataController.instance.isLogging())
				{
					m_trackSelector.show();
				}
				else
				{
					m_trackSelector.hide();
				}
			}
			
			// The selector is shown whenever the level has data, even when not logged in.
			if(DataController.instance.getLevelPlayersData(m_currentLevel).Count > 0)			
			{
				if(m_trackSelector != null)
				{
					m_trackSelector.show();
				}
				
				List<DataItem> items = DataController.instance.getLevelPlayersDataOrdered(m_currentLevel);
				
				// Example: 7 entries, no rows and a batch of 5: two batches run, leaving 10 rows,
				// of which the last 3 are hidden below.
				while(items.Count > topPanelItems.Count)
				{
					for(int i = 0; i < m_minItemsCreation; i++)
					{
						GameObject itemGameObject = (GameObject)Instantiate(m_topPanelItemPrefab);
						TopPanelItemController item = itemGameObject.GetComponent<TopPanelItemController>();
						item.transform.parent = m_scrollView.transform;
						item.transform.localScale = Vector3.one;
						// Rows stack downward from m_itemOffSetY, one m_itemSizeY apart, placed
						// from the row count before the Add. Example: offset 100, size 20, 3 rows
						// already: y = 100 - 3*20 = 40.
						item.transform.localPosition = new Vector3(0, m_itemOffSetY - (topPanelItems.Count * m_itemSizeY), 0);
						topPanelItems.Add(item);
					}
				}
				
				for(int i = 0; i < topPanelItems.Count; i++)
				{
					if(items.Count > i)
					{
						// Ranks are numbered from 1 in the order of the ordered list.
						topPanelItems[i].show(items[i], i+1);
					}
					else
					{
						topPanelItems[i].hide();
					}
				}
				
				m_connectInfoPanel.SetActive(false);
				m_topPanel.SetActive(true);
			}
			else
			{
				foreach(TopPanelItemController item in topPanelItems)
				{
					item.hide();
				}
				
				// With no data, the connect info shows only when not logged in; the top panel is
				// left as it was.
				m_connectInfoPanel.SetActive(!DataController.instance.isLogged());
			}
			
			m_loadingData = false;
		}
	}
	//==================================================

	//==================================================
	public int getCurrentLevel()
	{
		return m_currentLevel;
	}
	//==================================================

	//==================================================
	public void setCurrentLevel(int currentLevel)
	{
		m_currentLevel = currentLevel;
		loadData();
	}
	//==================================================	
}
