using UnityEngine;

public class CameraController : MonoBehaviour {
	
	
	public PlayerController player;
	private bool EndPlayed;
	
	public GUISkin MainGuiSkin;	
	
	// Use this for initialization
	void Start () {

	}

	void OnGUI()
	{
	}
	
	// Update is called once per frame
	void Update () {
	
		// Scrolls right at 7 units per second, independent of frame rate, while the game runs.
		if(!player.GameOver)
		{
			transform.Translate(new Vector3(7*Time.deltaTime,0,0));
			
		}
		
		else if(EndPlayed == false)
		{
			EndPlayed = true;
		}
	
	}
}
