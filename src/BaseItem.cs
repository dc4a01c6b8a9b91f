using UnityEngine;

/// <summary>
/// An upgrade bought level by level with gold; its level is kept in PlayerPrefs under itemID.
/// </summary>
[System.Serializable]
public class BaseItem
{
	public string	itemID;
	public int		maxLevel;
	// Added to the levels shown, not to the level kept.
	public int		offset;
	// goldCost[n] is the price of going from level n to n + 1.
	public int[]	goldCost;
	
	public int getCurrentLevel()
	{
		return PlayerPrefs.GetInt(itemID, 0);
	}
	
	public int getMaxLevel()
	{
		return maxLevel;
	}
	
	public int getGoldCost()
	{
		return goldCost[getCurrentLevel()];
	}
	
	public void attemptUpgrade()
	{
		int level = getCurrentLevel();
		int gold = Globals.getIntValue(Globals.State.TOTAL_SCORE, 0);
		
		if(level < maxLevel && gold >= getGoldCost())
		{
			Globals.setIntValue(Globals.State.TOTAL_SCORE, gold - getGoldCost());
			PlayerPrefs.SetInt(itemID, level + 1);
		}
	}
}
