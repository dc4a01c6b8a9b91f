/*
 * Draws a gold shop panel at startRect, offset by the object's position, and shows the stored gold
 * total; it then stacks each ShopItem row beneath the panel and ends with a Reset button.
 */
using UnityEngine;

public class GoldShop : BaseMenuState 
{
	public ShopItem[] 	items;
	public Rect 		startRect;
	public string		shopID;
	public bool 		saveGold;
	
	public GoldShop()
	{
		startRect = new Rect(0.5f, 0.2f, 0.45f, 0.5f);
		shopID = "Gold Shop";
		saveGold = true;
	}
	
	public override void onGUI()
	{
		float xPos = transform.position.x;
		float yPos = transform.position.y;
		
		GUI.skin = guiSkin0;
		
		Rect layoutRect = startRect;
		layoutRect.x += xPos;		
		layoutRect.y += yPos;
		
		GUI.Box(GUIHelper.screenRect(layoutRect), this.shopID + "\nGold:" + Globals.getIntValue(Globals.State.TOTAL_SCORE, 0));
		
		float xReset = layoutRect.x;
		
		layoutRect.y += 0.041666668f;
		
		for(int i = 0; i < items.Length; i++)
		{			
			layoutRect.x = xReset;
			// Each item returns the rect moved below its own row, and that rect places the next
			// item.
			layoutRect = items[i].onGUI(layoutRect, this);
		}
		
		layoutRect.y += layoutRect.height - 0.0625f;
		
		layoutRect.height = 0.09375f;
		
		if(addButton(GUIHelper.screenRect(layoutRect), "Reset"))
		{
			// The gold total is read before DeleteAll, because DeleteAll wipes every saved value,
			// gold included.
			int totalScore = Globals.getIntValue(Globals.State.TOTAL_SCORE, 0);
			
			PlayerPrefs.DeleteAll();
			
			if(saveGold)
				Globals.setIntValue(Globals.State.TOTAL_SCORE, totalScore);
		}
	}	
}
