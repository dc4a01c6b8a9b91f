/*
 * Main menu behaviour. On start it keeps the screen awake, sets a quality level once per install
 * and reads the high score. The scene-loading methods set LoadingFlag, and Update then uses it to
 * swap the menu GUI for the loading screens.
 */
using UnityEngine;

[System.Serializable]
public class Menu : MonoBehaviour {
	
	public Texture 	Splash;
	public Texture	Loading;
	public bool    	LoadingFlag;
	
	public bool 	FramesPS;
	
	private int HighScore;
		
	public GUISkin	CustomSkin;	
	
	public GameObject GUIStuff;
	public GameObject GUILoading;
	public GameObject GUILoadingBlack;
	
	
	// Use this for initialization
	public void Start () {	
		
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
				
		// Devices under 513 MB with no saved setting get level 0. Because that key is now saved,
		// the next check is skipped, so level 1 applies only to the other devices.
		if(SystemInfo.systemMemorySize < 513 && !PlayerPrefs.HasKey("PerformanceLevel") )
		{
			QualitySettings.SetQualityLevel(0, false);
            PlayerPrefs.SetString("PerformanceLevel", "Very Low");
		}
	
		if (!PlayerPrefs.HasKey("PerformanceLevel"))
		{
			QualitySettings.SetQualityLevel (1, false);
            PlayerPrefs.SetString("PerformanceLevel", "Low");
		}
		
		if(PlayerPrefs.HasKey("HighScore"))
        		HighScore = PlayerPrefs.GetInt("HighScore");
		else
        		HighScore = 0;
		
	}
	
	public void LoadFarms()
	{
		LoadingFlag = true;
		Application.LoadLevel(2);
	}
	
	public void LoadCity()
	{
		LoadingFlag = true;
		Application.LoadLevel(1);
	}

	public void LoadForrest()
	{
		LoadingFlag = true;
		Application.LoadLevel(3);
	}
	
	public void LoadAirport()
	{
		LoadingFlag = true;
		Application.LoadLevel(4);
	}
	
	// Update is called once per frame
	public void Update () {
	
		if (Input.GetKeyDown(KeyCode.Escape))	
			{
				Application.Quit();	
			}
	
		
	// The flag is never cleared here, so these objects are set again on every frame after a load
	// starts.
	if(	LoadingFlag == true)	
		{
      		GUILoading.gameObject.SetActive (true);
			GUIStuff.gameObject.SetActive (false);
			GUILoadingBlack.gameObject.SetActive (true);
		}	   
	}
}
