using UnityEngine;

/// <summary>
/// Game-wide values, kept in PlayerPrefs under the name of their State.
/// </summary>
public class Globals
{
	public enum State
	{
		TOTAL_SCORE
	}
	
	public static int getIntValue(State state, int defaultValue)
	{
		return PlayerPrefs.GetInt(state.ToString(), defaultValue);
	}
	
	public static void setIntValue(State state, int value)
	{
		PlayerPrefs.SetInt(state.ToString(), value);
	}
}
