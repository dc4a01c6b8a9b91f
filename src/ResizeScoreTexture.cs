using UnityEngine;

/// <summary>
/// Fixes the score GUITexture at 100x48 px, centred horizontally.
/// </summary>
public class ResizeScoreTexture : MonoBehaviour {
	
	// Use this for initialization
	void Start () 
	{
		int width = 100;
		int height = 48;
		
		Rect pixelInset = gameObject.guiTexture.pixelInset;
		pixelInset.width = width;
		pixelInset.height = height;
		// -50 centres the 100 px texture on its anchor.
		pixelInset.x = width / -2;
		pixelInset.y = 0;
		
		gameObject.guiTexture.pixelInset = pixelInset;
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
