/*
 * Draws one shop row: a label with the current and maximum level shifted by offset, and a cost
 * button that calls attemptUpgrade. Once maxLevel is reached, the button is a disabled MAXED OUT
 * button instead. Returns the rect moved below the row.
 */
using UnityEngine;
using System;

[System.Serializable ()]
public class ShopItem : BaseItem
{
	public string 	upgradeName;
	
	public Rect onGUI(Rect r, BaseMenuState bms)
	{
		Rect layoutRect = r;
		layoutRect.y += 0.046875f;		
		layoutRect.x += 0.020833334f;
		layoutRect.width = 0.26041666f;
		layoutRect.height = 0.09375f;
		
		GUI.Box(GUIHelper.screenRect(layoutRect), this.upgradeName + " " + (getCurrentLevel() + this.offset).ToString() + " / " + (getMaxLevel() + this.offset).ToString());
		
		layoutRect.x += 0.28125f;
		layoutRect.width = 0.15625f;
		
		if(getCurrentLevel() < maxLevel)
		{
			GUI.enabled = true;
			if(bms.addButton(GUIHelper.screenRect (layoutRect), "Cost:" + getGoldCost().ToString()))
			{
				attemptUpgrade();		
			}
		}
		else
		{
			GUI.enabled = false;
			bms.addButton(GUIHelper.screenRect (layoutRect), "MAXED OUT");
		}
		
		layoutRect.y += layoutRect.height + 0.0078125f;
		
		// Re-enabled so that controls drawn later are not left disabled.
		GUI.enabled = true;
		
		return layoutRect;
	}
}
