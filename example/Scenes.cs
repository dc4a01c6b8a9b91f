using System.Reflection;
using UnityEngine;

/// <summary>
/// The editor's part: builds each scene in code, with blank placeholders for art, sounds and prefabs.
/// Build indices: 0 the menu, 1 CityScene, 2 FarmScene, 3 ForrestScene, 4 AirportScene.
/// </summary>
public static class Scenes
{
	public static readonly string[] names = { "Menu", "CityScene", "FarmScene", "ForrestScene", "AirportScene" };

	public static string Build(int index)
	{
		if(index == 0)
			BuildMenu();
		else
			BuildLevel(index);
		return names[index];
	}

	static void BuildMenu()
	{
		GameObject loading = new GameObject("GUILoading");
		GameObject loadingBlack = new GameObject("GUILoadingBlack");
		loading.SetActive(false);
		loadingBlack.SetActive(false);
		Menu menu = new GameObject("Menu").AddComponent<Menu>();
		menu.Splash = Placeholder<Texture>("Splash");
		menu.Loading = Placeholder<Texture>("Loading");
		menu.CustomSkin = Placeholder<GUISkin>("CustomSkin");
		menu.GUIStuff = new GameObject("GUIStuff");
		menu.GUILoading = loading;
		menu.GUILoadingBlack = loadingBlack;
		GameObject loadingTexture = new GameObject("LoadingTexture");
		loadingTexture.AddComponent<GUITexture>();
		loadingTexture.AddComponent<ResizeTexture>();
		new GameObject("LowMemArt").AddComponent<DisableHighMem>();
		new GameObject("HighMemArt").AddComponent<DisableLowMem>();
		GoldShop shop = new GameObject("GoldShop").AddComponent<GoldShop>();
		shop.guiSkin0 = Placeholder<GUISkin>("guiSkin0");
		shop.items = new[] { Item("Water Tank", 3, 0, 10, 20, 40), Item("Engine", 2, 1, 15, 30), Item("Ladder", 1, 0, 25) };
	}

	static ShopItem Item(string upgradeName, int maxLevel, int offset, params int[] goldCost)
	{
		return new ShopItem { upgradeName = upgradeName, itemID = upgradeName, maxLevel = maxLevel, offset = offset, goldCost = goldCost };
	}

	static void BuildLevel(int index)
	{
		GameObject player = Place("Player", "Player", 0, 20, 0);
		player.AddComponent<AudioSource>();
		player.AddComponent<Rigidbody>();
		player.AddComponent<Collider>();
		PlayerController controller = player.AddComponent<PlayerController>();
		controller.JumpAnimation = player.AddComponent<Animation>();
		controller.ScoreStyle = new GUIStyle();
		controller.ScoreStyle.normal.textColor = new Color(1, 1, 1, 1);
		FillPlaceholders(controller);
		controller.WaterSpray = Place("WaterSpray", "WaterSpray", 1, 21.5f, 0).AddComponent<ParticleSystem>();
		controller.Target = Place("Target", "Untagged", 0, 0, 5);
		controller.Cannon = Place("Cannon", "Untagged", 1, 21.5f, 0).transform;

		GameObject camera = Place("Camera", "MainCamera", 0, 22, -10);
		controller.MainCamera = camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>();
		CameraController cameraController = camera.AddComponent<CameraController>();
		cameraController.player = controller;
		cameraController.MainGuiSkin = Placeholder<GUISkin>("MainGuiSkin");

		SpinWheels spinWheels = Place("Truck", "Untagged", 0, 20, 0).AddComponent<SpinWheels>();
		spinWheels.wheelDiameter = 1;
		spinWheels.truckSpeed = 7;
		spinWheels.wheel = new GameObject[4];
		for(int i = 0; i < 4; i++)
			spinWheels.wheel[i] = Place("Wheel" + (i + 1), "Untagged", i < 2 ? -1.5f : 1.5f, 19.5f, i % 2 == 0 ? -1 : 1);

		// Eleven fires: with all missed the run is lost, with one put out it is won.
		for(int i = 1; i <= 11; i++)
		{
			GameObject fire = Place("Fire" + i, "Fire", i * 20, 22, 5);
			fire.AddComponent<ObstacleController>();
			fire.AddComponent<Light>();
			fire.AddComponent<flickering>();
		}
		Place("2DFire", "Fire", 0, 25, 5).AddComponent<ObstacleController>();
		GameObject coin = Place("Coin", "Score", 15, 20, 0);
		coin.AddComponent<CoinController>();
		coin.AddComponent<Collider>();

		GameObject scoreTexture = Place("ScoreTexture", "Untagged", 0.5f, 0.9f, 0);
		scoreTexture.AddComponent<GUITexture>();
		scoreTexture.AddComponent<ResizeScoreTexture>();
		GameObject gameOverTexture = Place("GameOverTexture", "Untagged", 0.5f, 0.5f, 0);
		gameOverTexture.AddComponent<GUITexture>();
		gameOverTexture.AddComponent<ResizeGameOver>();

		GameObject spawner = new GameObject("Spawner");
		if(index == 2)
			FillPlaceholders(spawner.AddComponent<SpawnFarmLand>());
		else if(index == 4)
			FillPlaceholders(spawner.AddComponent<SpawnAirport>());
		else
			FillPlaceholders(spawner.AddComponent<SpawnObstacle>());
	}

	static GameObject Place(string name, string tag, float x, float y, float z)
	{
		GameObject obj = new GameObject(name);
		obj.tag = tag;
		obj.transform.position = new Vector3(x, y, z);
		return obj;
	}

	static T Placeholder<T>(string name) where T : UnityEngine.Object, new()
	{
		return new T { name = name };
	}

	/// <summary>
	/// Fills each public prefab, texture and sound field with a blank placeholder named after the field.
	/// </summary>
	static void FillPlaceholders(MonoBehaviour behaviour)
	{
		foreach(FieldInfo field in behaviour.GetType().GetFields())
		{
			if(field.FieldType == typeof(Texture))
				field.SetValue(behaviour, Placeholder<Texture>(field.Name));
			else if(field.FieldType == typeof(AudioClip))
				field.SetValue(behaviour, Placeholder<AudioClip>(field.Name));
			else if(field.FieldType == typeof(GameObject))
				field.SetValue(behaviour, Prefab(field.Name));
		}
	}

	static GameObject Prefab(string name)
	{
		GameObject prefab = Engine.Prefab(name);
		if(name == "finish")
		{
			prefab.tag = "EndLevel";
			prefab.AddComponent<ObstacleController>();
			prefab.AddComponent<Collider>();
		}
		else if(name == "Log")
		{
			prefab.tag = "Log";
			prefab.AddComponent<Collider>();
		}
		else if(name == "Fire")
		{
			prefab.tag = "Fire";
		}
		return prefab;
	}
}
