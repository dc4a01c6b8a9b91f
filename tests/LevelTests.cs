/*
 * Drives the game's level scenes through Play and Engine, then checks spawned clones, camera,
 * player state, drawn HUD text and the saved best score. Each test starts with Play.FirstRun,
 * which deletes saved prefs and loads a scene before its first frame. Time advances one frame with
 * Engine.Frame or by seconds with Engine.Run. The helpers find clones by name suffix and the
 * player by name, and compare vectors within a tolerance. The engine state is static, so these
 * tests depend on Play's assembly attribute that turns off parallel runs.
 */
using UnityEngine;

public class LevelTests
{
	/// <summary>
	/// The empty default matches every "(Clone)" object, so Clones().Count counts all instantiated
	/// objects.
	/// </summary>
	static List<GameObject> Clones(string name = "")
	{
		return Engine.objects.Where(o => o.name.EndsWith(name + "(Clone)")).ToList();
	}

	static PlayerController Player()
	{
		return Play.Get<PlayerController>("Player");
	}

	static void AssertNear(Vector3 expected, Vector3 actual)
	{
		// Compares by distance rather than exact equality, so small float errors in computed
		// positions still pass.
		Assert.True((expected - actual).magnitude < 0.001f, "expected " + expected + ", got " + actual);
	}

	/// <summary>
	/// Columns: scene, name and position of the first clone, number of slots, slot spacing, finish
	/// y, and the y and z that every log must have.
	/// </summary>
	[Theory]
	[InlineData(1, "House1", 0, 19, 5, 100, 12, 19, 19.46, -3.51)]
	[InlineData(2, "Windmill", 0, 19.8, 5, 100, 12, 19, 19.46, -3.51)]
	[InlineData(3, "House1", 0, 19, 5, 100, 12, 19, 19.215, -5.23)]
	[InlineData(4, "AirportBuilding", 0, 19.21, 14.5, 60, 75, 19.21, 19.215, -3.06)]
	public void LevelIsLaidOutOneSlotAFrameUpToTheFinish(int scene, string first, float x, float y, float z, int slots, float spacing, float finishY, float logY, float logZ)
	{
		Play.FirstRun(scene);

		Engine.Frame();
		// The first frame lays out two clones at once.
		Assert.Equal(2, Clones().Count);
		AssertNear(new Vector3(x, y, z), Clones(first)[0].transform.position);

		// Each later frame adds one slot, so after slots - 2 frames of time the finish is still
		// missing. The next frame places it at the last slot: (100 - 1) * 12 = 1188 on x for the
		// first row.
		Engine.Run((slots - 2) * Time.deltaTime);
		Assert.Empty(Clones("finish"));
		Engine.Frame();
		AssertNear(new Vector3((slots - 1) * spacing, finishY, -1.6f), Clones("finish").Single().transform.position);

		// Another second adds nothing, so the layout stops at the finish.
		int count = Clones().Count;
		Engine.Run(1);
		Assert.Equal(count, Clones().Count);
		Assert.NotEmpty(Clones("Log"));
		foreach(GameObject log in Clones("Log"))
		{
			// Reuses the log's own x, so only y and z are checked here; x is checked only against
			// the lower bound below.
			AssertNear(new Vector3(log.transform.position.x, logY, logZ), log.transform.position);
			Assert.True(log.transform.position.x >= 2 * spacing);
		}
	}

	[Fact]
	public void NoLogsInASceneThatTheSpawnerDoesNotName()
	{
		Play.FirstRun(1);
		// Builds scene 1 again but reports its name as OtherScene, so the level's finish still
		// appears while no logs should.
		Engine.sceneLoader = index => { Scenes.Build(1); return "OtherScene"; };
		Engine.LoadLevel(1);

		Engine.Run(3);

		Assert.NotEmpty(Clones("finish"));
		Assert.Empty(Clones("Log"));
	}

	[Fact]
	public void FarmComesOutTheSameOnEveryRun()
	{
		List<string>[] runs = new List<string>[2];
		for(int i = 0; i < 2; i++)
		{
			Play.FirstRun(2);
			Engine.Run(3);
			// Name plus position for every clone, so any difference in layout between the two
			// fresh runs fails the comparison.
			runs[i] = Clones().Select(o => o.name + o.transform.position).ToList();
		}

		Assert.Equal(runs[0], runs[1]);
	}

	[Fact]
	public void CameraScrollsSevenUnitsASecondUntilTheGameIsOver()
	{
		Play.FirstRun(1);
		Transform camera = Camera.main.transform;

		Engine.Run(1);
		// Asserts to 3 decimal places. After the game ends, a further second leaves the camera
		// where it was.
		Assert.Equal(7f, camera.position.x, 3);

		Player().FinishLevel();
		Engine.Run(1);
		Assert.Equal(7f, camera.position.x, 3);
	}

	[Fact]
	public void TapAimsTheCannonAndSpraysForAShortBurst()
	{
		Play.FirstRun(1);
		Engine.Frame();
		PlayerController player = Player();

		RaycastHit hit;
		// Casts the same ray the tap should use, so the expected aim point comes from the scene
		// itself.
		Physics.Raycast(Camera.main.ScreenPointToRay(new Vector3(900, 400, 0)), out hit, 9000);

		Play.Tap(900, 400);

		Vector3 target = player.Target.transform.position;
		// The target takes the hit point's x and y, but its z is fixed at 5.
		AssertNear(new Vector3(hit.point.x, hit.point.y, 5), target);
		// Rotating forward (0, 0, 1) by the cannon's rotation gives its facing, which must point
		// from the cannon to the target.
		AssertNear((target - player.Cannon.position).normalized, player.Cannon.rotation * new Vector3(0, 0, 1));
		Assert.True(player.WaterSpray.enableEmission);
		Assert.True(player.WaterSpray.isPlaying);
		Assert.Same(player.WaterSprayAudio, player.audio.lastPlayed);

		// Emission is still on at 0.28 s and off by 0.32 s, so the burst ends in between.
		Engine.Run(0.28f);
		Assert.True(player.WaterSpray.enableEmission);
		Engine.Run(0.04f);
		Assert.False(player.WaterSpray.enableEmission);
	}

	/// <summary>
	/// Input y counts from the bottom. At y 50, a tap at x 640 is not a shot but a tap at x 50 is,
	/// so the excluded area does not span the whole width.
	/// </summary>
	[Theory]
	[InlineData(640, 50, false)]
	[InlineData(50, 50, true)]
	[InlineData(640, 150, true)]
	public void TapsInTheBottomStripAreNotShots(float x, float y, bool shot)
	{
		Play.FirstRun(1);
		Engine.Frame();

		Play.Tap(x, y);

		Assert.Equal(shot, Player().WaterSpray.enableEmission);
		// A tap that is not a shot leaves the GetReady texture on screen.
		Assert.Equal(!shot, Play.Drawn("GetReadyTexture") != null);
	}

	[Fact]
	public void NoSprayAfterGameOver()
	{
		Play.FirstRun(1);
		Engine.Frame();
		Player().FinishLevel();

		Play.Tap(900, 400);

		Assert.False(Player().WaterSpray.enableEmission);
	}

	[Fact]
	public void EachFireButThe2DFireCountsAndIsScoredOnce()
	{
		Play.FirstRun(1);
		Engine.Frame();
		PlayerController player = Player();
		// Scene 1 starts with 11 fires.
		Assert.Equal(11, player.Fires);
		GameObject spray = player.WaterSpray.gameObject;
		ObstacleController fire = Play.Get<ObstacleController>("Fire1");

		fire.gameObject.SendMessage("OnParticleCollision", spray);
		Assert.Equal(1, player.Score);
		Assert.Equal(10, player.Fires);
		Assert.False(fire.gameObject.activeSelf);
		Assert.Same(player.Coin, player.audio.lastPlayed);

		// A second hit on the now inactive fire, and a hit on Fire2 from the Coin object rather
		// than the spray, change neither count.
		fire.OnParticleCollision(spray);
		Play.Get<ObstacleController>("Fire2").OnParticleCollision(GameObject.Find("Coin"));
		Assert.Equal(1, player.Score);
		Assert.Equal(10, player.Fires);
		Assert.True(GameObject.Find("Fire2").activeSelf);
	}

	[Fact]
	public void CoinAddsAndIsRemovedAndLogsTakeOffEvenBelowZero()
	{
		Play.FirstRun(1);
		Engine.Frame();
		PlayerController player = Player();
		// The collider on the spawner's Log prefab, used here without instantiating it.
		Collider log = Play.Get<SpawnObstacle>("Spawner").Log.GetComponent<Collider>();

		player.gameObject.SendMessage("OnTriggerEnter", Play.Get<Collider>("Coin"));
		Assert.Equal(1, player.Score);
		Assert.Null(GameObject.Find("Coin"));

		// Two log hits take the score from 1 to -1, one point each, so it goes below zero.
		player.gameObject.SendMessage("OnTriggerEnter", log);
		player.gameObject.SendMessage("OnTriggerEnter", log);
		Assert.Equal(-1, player.Score);
		Assert.Same(player.HitAudio, player.audio.lastPlayed);
	}

	[Theory]
	[InlineData("Player", "OnCollisionEnter")]
	[InlineData("finish(Clone)", "OnTriggerEnter")]
	[InlineData("finish(Clone)", "OnParticleCollision")]
	public void ReachingTheFinishEndsTheRun(string receiver, string message)
	{
		Play.FirstRun(1);
		Engine.Run(3);
		PlayerController player = Player();
		GameObject finish = Clones("finish").Single();
		// Chooses the argument for each message: a Collision with the finish for the player, the
		// player's collider for the finish's trigger, or the spray object for the particle hit.
		object other = message == "OnCollisionEnter" ? new Collision(finish) : message == "OnTriggerEnter" ? player.gameObject.GetComponent<Collider>() : player.WaterSpray.gameObject;

		GameObject.Find(receiver).SendMessage(message, other);
		// The end screen is read from what this frame draws.
		Engine.Frame();

		Assert.True(player.GameOver);
		Assert.False(player.MainCamera.audio.enabled);
		// No fire was put out, so all 11 count as missed.
		Assert.NotNull(Play.Drawn("Missed: 11"));
		if(receiver == "Player")
		{
			Assert.True(player.rigidbody.isKinematic);
			Assert.False(player.rigidbody.useGravity);
		}
	}

	/// <summary>
	/// One fire out leaves 10 missed, which still gives LEVEL COMPLETE; none out leaves 11, which
	/// gives the game-over texture.
	/// </summary>
	[Theory]
	[InlineData(1, "LEVEL COMPLETE!", "Missed: 10")]
	[InlineData(0, "GameOverTexture", "Missed: 11")]
	public void EndScreenShowsLevelCompleteOnlyWithTenOrFewerFiresMissed(int firesPutOut, string status, string missed)
	{
		Play.FirstRun(1);
		Engine.Frame();
		PlayerController player = Player();
		for(int i = 1; i <= firesPutOut; i++)
			GameObject.Find("Fire" + i).SendMessage("OnParticleCollision", player.WaterSpray.gameObject);

		// Collides with the spawner's finish prefab, not a clone.
		player.gameObject.SendMessage("OnCollisionEnter", new Collision(Play.Get<SpawnObstacle>("Spawner").finish));
		Engine.Frame();

		Assert.NotNull(Play.Drawn(status));
		// Exactly one of the two end screens is drawn.
		Assert.Single(GUI.drawn, d => d.Contains("LEVEL COMPLETE!") || d.Contains("GameOverTexture"));
		Assert.NotNull(Play.Drawn(missed));
	}

	[Fact]
	public void BestScoreIsSavedAndSurvivesARestart()
	{
		Play.FirstRun(1);
		Engine.Frame();
		Player().gameObject.SendMessage("OnTriggerEnter", Play.Get<Collider>("Coin"));
		Player().FinishLevel();
		Engine.Frame();
		Assert.NotNull(Play.Drawn("Best: 1"));

		// Restart keeps PlayerPrefs.txt, unlike FirstRun, so Best: 1 must come back from what the
		// first run stored.
		Play.Restart(1);
		Engine.Frame();
		Player().FinishLevel();
		Engine.Frame();

		Assert.NotNull(Play.Drawn("Score: 0"));
		Assert.NotNull(Play.Drawn("Best: 1"));
	}

	[Fact]
	public void SpacePlaysTheJump()
	{
		Play.FirstRun(1);
		Engine.Frame();

		Play.Key(KeyCode.Space);

		Assert.True(Player().JumpAnimation.isPlaying);
		Assert.Same(Player().JumpAudio, Player().audio.lastPlayed);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void EscapeOrMainMenuGoesBackToTheMenu(bool escape)
	{
		Play.FirstRun(4);
		Engine.Frame();

		if(escape)
			Play.Key(KeyCode.Escape);
		else
		{
			Player().gameObject.SendMessage("MainMenu");
			// The extra frame lets the scene load before the assertions run.
			Engine.Frame();
		}

		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("GoldShop"));
	}

	/// <summary>
	/// A height of 700 gives size 50 and a height of 699 gives 0, so the cutoff is at 700.
	/// </summary>
	[Theory]
	[InlineData(700, 50)]
	[InlineData(699, 0)]
	public void HudShowsGetReadyThenTheScoreInAFontForTheScreen(int height, int fontSize)
	{
		Play.FirstRun(1);
		// Set after FirstRun, because FirstRun resets the screen to 1280 x 720.
		Screen.height = height;
		Engine.Frame();
		Assert.NotNull(Play.Drawn("GetReadyTexture"));
		Assert.NotNull(Play.Drawn("StartTexture"));

		Play.Tap(900, 400);

		Assert.Null(Play.Drawn("GetReadyTexture"));
		Assert.NotNull(Play.Drawn("0"));
		Assert.Equal(fontSize, Player().ScoreStyle.fontSize);
	}

	[Fact]
	public void GuiTexturesAreSizedAsTheCodeComputes()
	{
		Play.FirstRun(0);
		Screen.width = 800;
		Screen.height = 600;
		Engine.Frame();
		Assert.Equal(new Rect(-200, -200, 400, 75), Play.Get<GUITexture>("LoadingTexture").pixelInset);

		// FirstRun resets the screen to 1280 x 720, so scene 1's insets are measured at that size
		// and not at 800 x 600.
		Play.FirstRun(1);
		Engine.Frame();
		Assert.Equal(new Rect(-50, 0, 100, 48), Play.Get<GUITexture>("ScoreTexture").pixelInset);
		Assert.Equal(new Rect(-100, 110, 200, 50), Play.Get<GUITexture>("GameOverTexture").pixelInset);
	}

	[Fact]
	public void WheelsTurnBySpeedOverCircumferenceAboutTheirUpAxis()
	{
		Play.FirstRun(1);
		GameObject.Find("Truck").transform.localScale = new Vector3(1, 1, 2);

		Engine.Run(1);

		// 7 / (1 x 2 x pi) turns: 401.07 degrees, 41.07 past a full turn.
		foreach(GameObject wheel in Play.Get<SpinWheels>("Truck").wheel)
		{
			Quaternion q = wheel.transform.rotation;
			// For a rotation about y alone, the angle is 2 * atan2(y, w). Adding 360 and taking
			// the remainder maps it into 0 to 360.
			double degrees = (2 * Math.Atan2(q.y, q.w) * 180 / Math.PI + 360) % 360;
			Assert.InRange(degrees, 41, 41.15);
			// x and z near zero mean the wheel turned only about its up axis.
			Assert.Equal(0, q.x, 4);
			Assert.Equal(0, q.z, 4);
		}
	}

	[Fact]
	public void LightFlickersWithinAFifthOfItsStartingIntensity()
	{
		Play.FirstRun(1);
		Light light = Play.Get<Light>("Fire1");
		light.intensity = 2;
		List<float> seen = new List<float>();

		for(int i = 0; i < 250; i++)
		{
			Engine.Frame();
			seen.Add(light.intensity);
		}

		// Every sample must stay within 20% of 2. The min and max check below also requires the
		// flicker to reach past 1.8 and 2.2.
		Assert.All(seen, intensity => Assert.InRange(intensity, 1.6f, 2.4f));
		Assert.True(seen.Min() < 1.8f && seen.Max() > 2.2f);
	}
}
