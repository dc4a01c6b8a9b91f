using UnityEngine;

/// <summary>
/// Turns rects given in fractions of the screen into pixels.
/// </summary>
public class GUIHelper
{
	public static Rect screenRect(Rect r)
	{
		return screenRect(r.x, r.y, r.width, r.height);
	}
	
	public static Rect screenRect(float x, float y, float width, float height)
	{
		return new Rect(x * Screen.width, y * Screen.height, width * Screen.width, height * Screen.height);
	}
}
