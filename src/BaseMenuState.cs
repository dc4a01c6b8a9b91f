using UnityEngine;

/// <summary>
/// A menu screen: Unity's OnGUI draws it through onGUI, which each menu overrides.
/// </summary>
public class BaseMenuState : MonoBehaviour
{
	public GUISkin guiSkin0;
	
	void OnGUI()
	{
		onGUI();
	}
	
	public virtual void onGUI()
	{
	}
	
	public bool addButton(Rect r, string text)
	{
		return GUI.Button(r, text);
	}
}
