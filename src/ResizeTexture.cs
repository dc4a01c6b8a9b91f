/*
 * Sizes the attached GUITexture once at start to half the screen width and an eighth of its
 * height, centred across its anchor and lowered by a third of the screen height.
 */
using UnityEngine;

[System.Serializable]
public class ResizeTexture : MonoBehaviour 
{
	public void Start () 
	{
		int width = Screen.width / 2;
		int height = Screen.height / 8;

		Rect pixelInset = gameObject.guiTexture.pixelInset;
		pixelInset.width = width;
		pixelInset.height = height;
		pixelInset.x = width / -2;
		pixelInset.y = Screen.height / -3;

		gameObject.guiTexture.pixelInset = pixelInset;
	}
	public void Update()
	{
		
	}
	public void Main()
	{
		
	}
}
