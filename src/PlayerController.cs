/*
 * Runs one play session of a tap-to-spray game. A tap or click casts a ray from the main camera,
 * moves Target to the hit point, turns Cannon toward it and sprays water briefly. Score and Fires
 * change through AddScore, AddFire and trigger contacts tagged "Score" or "Log", and the run ends
 * on an "EndLevel" collision or a FinishLevel call. OnGUI reads GameOver, Win, Started, Score and
 * Fires to draw the get-ready screen, the running score or the end screen, and stores a new best
 * in PlayerPrefs under "HighScore".
 */
using UnityEngine;
using System.Collections;

public class PlayerController : MonoBehaviour 
{
	public bool GameOver;
	public bool Win;
	public GUIStyle ScoreStyle;
	public AudioClip JumpAudio;
	public AudioClip HitAudio;
	public AudioClip Coin;
	public AudioClip WaterSprayAudio;
	public Texture StartTexture;
	public Texture GameOverTexture;
	public Texture GetReadyTexture;
	public ParticleSystem WaterSpray;
	public GameObject Target;
	public Transform Cannon;
	public Camera MainCamera;
	public Texture StartButtonTexture;
	public Animation JumpAnimation;

	public int Score;
	/// <summary>
	/// Shown on the end screen as "Missed"; if it is above 10 when the game is over, the end screen
	/// shows a loss even when Win was set.
	/// </summary>
	public int Fires;
	private int HighScore;
	private Color StartingColor;
	/// <summary>
	/// False until the first accepted tap or click before game over; it picks between the get-ready
	/// screen and the running score.
	/// </summary>
	private bool Started;
	private float HitPosZ;
	private Vector3 hitPos;

	// Use this for initialization
	private void Awake() 
	{
	}
	/// <summary>
	/// Counts one hit: one point more and one fewer in the Fires tally.
	/// </summary>
	public void AddScore()
	{
		Score++;
		this.audio.PlayOneShot(Coin);
		Fires --;
	}
	public void AddFire()
	{
		Fires ++;
	}
	public void Jump()
	{
		JumpAnimation.Play();
		audio.PlayOneShot(JumpAudio);
	}
	public void FinishLevel(){
		Win = true;
		GameOver = true;
	}
	public void MainMenu()
	{
		Application.LoadLevel(0);
	}
	private void Start ()
	{
		StartingColor = this.ScoreStyle.normal.textColor;

		GameOver = false;
		Win = false;
		// Keeps a mobile screen from dimming while the player has not touched it.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Started = false;
		Score = 0;
		// Starts the best score at 0 when nothing has been saved yet.
		if(PlayerPrefs.HasKey("HighScore"))
		{
			HighScore = PlayerPrefs.GetInt("HighScore");
		}
		else
		{
			HighScore = 0;
		}

		// The spray stays off until the first shot turns it on.
		this.WaterSpray.enableEmission = false;
		StartCoroutine(AddWater());
	}
	void OnGUI()
	{
		int yOffset = 30;
		// Rows start a sixth of the way down the screen; on a 1080 px tall screen they sit at 180,
		// 240, 300 and 360 with the larger spacing.
		int yStart = Screen.height / 6;
		if(Screen.height >= 700)
		{
			ScoreStyle.fontSize = 50;
			yOffset = 60;
		}
		if(GameOver)
		{
			if(Fires > 10)
			{
				// More than 10 fires missed loses the run: the game-over texture is drawn below
				// instead of "LEVEL COMPLETE!".
				Win = false;
			}

			// Process score
			if(Score > HighScore)
			{
				// OnGUI can run several times a frame, but it saves only once, because after this
				// Score no longer exceeds HighScore.
				HighScore = Score;
				PlayerPrefs.SetInt("HighScore", HighScore);
				PlayerPrefs.Save();
			}

			// Turns off the camera's audio source at game over.
			MainCamera.audio.enabled = false;
			ScoreStyle.normal.textColor = Color.black;

			if(Win)
			{
				GUI.TextArea(new Rect(Screen.width / 2f - 10, yStart, 20, 20), "LEVEL COMPLETE!", ScoreStyle);
			}
			else
			{
				Rect gameOverStatusRect = GUIHelper.screenRect(.2f, .1f, .6f, .1f);
				GUI.DrawTexture(gameOverStatusRect, GameOverTexture);
			}

			// Each row sits one yOffset below the one before it.
			GUI.TextArea(new Rect(Screen.width / 2f - 10, yStart + yOffset, 20, 20), "Score: " + Score, ScoreStyle);
			GUI.TextArea(new Rect(Screen.width / 2f - 10, yStart + (yOffset * 2), 20, 20), "Missed: " + Fires, ScoreStyle);
			GUI.TextArea(new Rect(Screen.width / 2f - 10, yStart + (yOffset * 3), 20, 20), "Best: " + HighScore, ScoreStyle);
		}
		else
		{
			if(!Started)
			{
				Rect getReadyStatusRect = GUIHelper.screenRect(.2f, .1f, .6f, .1f);
				GUI.DrawTexture(getReadyStatusRect, GetReadyTexture);
				Rect startButtonRect = GUIHelper.screenRect(.35f, .4f, .3f, .1f);
				GUI.DrawTexture(startButtonRect, StartTexture);
			}
			else
			{
				GUI.TextArea(new Rect(Screen.width / 2f - 10, yStart, 20, 20), "" + Score, ScoreStyle);
			}
		}
	}
	public IEnumerator AddWater()
	{
		yield return new WaitForSeconds(2.3f);
		StartCoroutine(AddWater());
	}
	public IEnumerator TurnOffSpray()
	{
		yield return new WaitForSeconds(.3f);
		this.WaterSpray.enableEmission = false;
	}
	private void Update()
	{
		if(Input.GetKeyDown(KeyCode.Space))
		{
			Jump();
		}
		if(Input.GetKey(KeyCode.Escape))
		{
			Application.LoadLevel(0);
		}
		var rect = GUIHelper.screenRect(.02f, .65f, .09f, .09f);
		float startX = 22;
		float startY = 30;

		if(Screen.width > 1200)
		{
			startX = rect.x + 88 + 4; 
			startY = 60;
		}else
		if(Screen.width >= 800)
		{
			startX = rect.x + 44 + 2;
			startY = 60;
		}
		else
		{
			startX = (rect.x) + 23;
			startY = 30;
		}
		int buttonWidth = (Screen.width - 20) / 6;
		int buttonHeight = (Screen.height - 20) / 6;
		startY = buttonHeight;
		float width = Screen.width - buttonWidth / 2;
		float height = Screen.height - buttonHeight;
		Vector3 pointerPos = Input.mousePosition;
		// Mouse y counts up from the bottom, so this ignores presses in a bottom strip one
		// button-height tall, between startX and half a button from the right edge. For example,
		// on a 1280x720 screen that strip is y below 116 and x up to 1175.
		if(   pointerPos.x >= startX && 
		   pointerPos.x <= width &&
		   pointerPos.y < Screen.height - height
		   )
		{
			return;
		}
		// A touch counts only on the frame it begins, as GetMouseButtonDown does for the mouse,
		// so each tap gives one shot.
		if(Input.GetMouseButtonDown(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began))
		{
			// After game over, presses change nothing.
			if(!GameOver)
			{
				Started = true;
				Ray ray;
				if(Input.touchCount > 0)
				{
					    ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
				}
				else
				{
					ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				}
				RaycastHit hit = new RaycastHit();
				// If the ray hits nothing within 9000 units, no shot is fired.
				if(Physics.Raycast(ray, out hit, 9000))
				{
					hitPos = hit.point;
					HitPosZ = hitPos.z;
					// Depth is fixed at 5, so the cannon aims at the hit point's x and y on the
					// plane z = 5.
					Target.transform.position = new Vector3(hit.point.x, hit.point.y, 5f);
					Cannon.transform.LookAt(Target.transform.position);
					this.WaterSpray.enableEmission = true;
					this.WaterSpray.Play(); 
					this.audio.PlayOneShot(WaterSprayAudio);
					StartCoroutine(TurnOffSpray());
				}
			}
		}
	}
	public void OnTriggerEnter(Collider other)
	{
		// The pickup is destroyed so that it scores once; each Log costs a point, and Score can go
		// below zero.
		if(other.gameObject.tag == "Score")
		{
			Score ++;
			Destroy(other.gameObject);
			this.audio.PlayOneShot(Coin);
		}
		if(other.gameObject.tag == "Log")
		{
			this.audio.PlayOneShot(HitAudio);
			Score = Score - 1;
			Debug.Log("Log");
		}
	}
	public void OnCollisionEnter(Collision other)
	{
		if(other.gameObject.tag == "EndLevel")
		{
			GameOver = true;
			Win = true;
			rigidbody.isKinematic = true;
			rigidbody.useGravity = false;
			// HighScore is updated here, so the end screen's check then finds Score not greater
			// and does not store it a second time.
			if(Score > HighScore)
			{
				HighScore = Score;
				PlayerPrefs.SetInt("HighScore", HighScore);
			}
		}
	}
}
