using UnityEngine;

/// <summary>
/// Fixes the game-over GUITexture at 200x50 px, centred horizontally and 110 px up.
/// </summary>
public class ResizeGameOver : MonoBehaviour {
	
	// Use this for initialization
	void Start () 
	{
		int width = 200;
		int height = 50;
		
		Rect pixelInset = gameObject.guiTexture.pixelInset;
		pixelInset.width = width;
		pixelInset.height = height;
		// A negative x of half the width centres the texture on its anchor: -100.
		pixelInset.x = width / -2;
		pixelInset.y = 110;
		
		gameObject.guiTexture.pixelInset = pixelInset;
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
