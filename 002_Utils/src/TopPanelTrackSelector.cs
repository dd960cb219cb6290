/*
 * Lets the player step through levels for the ranking panel with left and right swipes or buttons,
 * wrapping at both ends. Each step rereads the level from TopPanelController, changes it there,
 * which reloads the ranking, then updates the level sprite and name. m_levelSprites and
 * GameController's level names are indexed by level, so they need an entry for every level.
 */
using UnityEngine;

public class TopPanelTrackSelector : MonoBehaviour 
{
	//==================================================
	public TopPanelController	m_mainPanel;
	public InputController		m_inputController;
	//==================================================
	//==================================================
	private int	m_currentLevel;
	//==================================================
	//==================================================
	public UISprite 	m_levelSprite;
	public Sprite[] 	m_levelSprites;
	public UILabel 		m_levelLabels;
	//==================================================
	
	//==================================================
	public void load()
	{
		// Configures the input controller with the Camera on its own GameObject.
		m_inputController.configure(m_inputController.camera);
		m_currentLevel = m_mainPanel.getCurrentLevel();
		m_levelLabels.text = GameController.instance.m_levelNames[m_currentLevel];
	}
	//==================================================
	
	//==================================================
	private void Update()
	{
		// Swipes are consumed on read, and at most one level step is taken per frame, with left
		// checked first.
		if(m_inputController.swipeLeft())
		{
			onClickLeftButton();
		}
		else
		{
			if(m_inputController.swipeRight())
			{
				onClickRightButton();
			}
		}
	}
	//==================================================
	
	//==================================================
	public void onClickLeftButton()
	{
		// Reading the panel's level first keeps the selector in step with changes made elsewhere.
		// Example with 3 levels: from 0 this goes to 2.
		m_currentLevel = m_mainPanel.getCurrentLevel();
		m_currentLevel--;
		if(m_currentLevel < 0)
			m_currentLevel = GameController.instance.m_levels - 1;
		
		m_mainPanel.setCurrentLevel(m_currentLevel);
		m_levelSprite.spriteName = m_levelSprites[m_currentLevel].name;
		m_levelLabels.text = GameController.instance.m_levelNames[m_currentLevel];
	}
	//==================================================

	//==================================================
	public void onClickRightButton()
	{
		// Example with 3 levels: from 2 this goes to 0.
		m_currentLevel = m_mainPanel.getCurrentLevel();
		m_currentLevel++;
		if(m_currentLevel == GameController.instance.m_levels)
			m_currentLevel = 0;
		
		m_mainPanel.setCurrentLevel(m_currentLevel);
		m_levelSprite.spriteName = m_levelSprites[m_currentLevel].name;
		m_levelLabels.text = GameController.instance.m_levelNames[m_currentLevel];
	}
	//==================================================

	//==================================================
	public void hide()
	{
		gameObject.SetActive(false);
	}
	//==================================================
	
	//==================================================
	public void show()
	{
		gameObject.SetActive(true);
		// Resetting the input controller drops its touch lists and flags, so a finger already down
		// when the selector appears is ignored until it lifts.
		m_inputController.reset();
	}
	//==================================================	
}
