/*
 * Builds an airport level one slot per frame. Each Update while x is below 60 places prefabs at x
 * * 75 along X, so after 60 frames there are slots from 0 to 4425. Slot 0 is a building with a
 * tree, slot 59 is the finish, and every other slot is chosen by a roll. Slots with a roll above 5
 * also get a Log whose placement depends on the loaded scene's name.
 */
using UnityEngine;

public class SpawnAirport : MonoBehaviour {
	public GameObject AirportBuilding;
	public GameObject AirportBuildingSmall;
	public GameObject finish;
	public GameObject AirportMain;
	public GameObject AirportParkingLot;
	public GameObject Fire;
	public GameObject AirportBuilding2;
	public GameObject AirportTower;
	public GameObject Hanger;
	public GameObject RunwaySmall;
	public GameObject PoliceCar;
	public GameObject RoadSign;
	public GameObject FireHydrant;
	public GameObject Taxi;
	public GameObject Car1;
	public GameObject Runway;
	public GameObject ToonTree;
	public GameObject Log;
	/// <summary>
	/// A slot index held as a float; the exact checks against 0 and 59 hold because it only grows
	/// by 1.
	/// </summary>
	private float x;
	/// <summary>
	/// Starts at 0, which a roll of 1 to 14 never equals, so the first roll is never bumped.
	/// </summary>
	private int lastRoll;

	void Start () 
	{
	
	}
	
	void Update () 
	{
		if(x < 60)
		{
			float y = 19.21f;
			// The integer Range excludes its upper end, so rolls run from 1 to 14; 14 matches no
			// case and falls to the final Hanger branch.
			int rnd = Random.Range(1, 15);
			int rndTree = Random.Range(1, 3);
			float xDistance = 75f;
			float z = 14.5f;
			// A repeat is bumped up by one rather than rolled again, so two 6s in a row give 7,
			// and 14 after 14 becomes 15, which lands in the final branch.
			if(rnd == lastRoll)
			{
				rnd += 1;
			}
			lastRoll = rnd;
			if(x == 0) // First building
			{
				Instantiate(AirportBuilding, new Vector3(x * xDistance, y, z), AirportBuilding.transform.rotation);
				Instantiate(ToonTree, new Vector3((x * xDistance) - 4f, 19.45f, 1.3f), ToonTree.transform.rotation);

			}
			else if(x == 59) // finish
			{
				Instantiate(finish, new Vector3(x * xDistance, y, -1.6f), finish.transform.rotation);
			}
			else if(rnd == 1 || x > 85)
			{
				// At slot 1 every case except this one needs x above 1, so any roll but 1 there
				// gives the Hanger.
				Instantiate(AirportBuilding, new Vector3(x * xDistance, y, z), AirportBuilding.transform.rotation);
				Instantiate(ToonTree, new Vector3((x * xDistance) - 4f, 19.45f, 1.3f), ToonTree.transform.rotation);
			}
			else if(rnd == 2 && x > 1)
			{
				Instantiate(AirportParkingLot, new Vector3(x * xDistance, y + .2f, z + 3.7f), AirportParkingLot.transform.rotation);
				Instantiate(ToonTree, new Vector3((x * xDistance) - 4f, 19.45f, 1.3f), ToonTree.transform.rotation);
			}
			else if(rnd == 3 && x > 1)
			{
				Instantiate(AirportMain, new Vector3(x * xDistance, y, z), Quaternion.identity);
				Instantiate(ToonTree, new Vector3((x * xDistance) - 4f, 19.45f, 1.3f), ToonTree.transform.rotation);
			}
			else if(rnd == 4 && x > 1)
			{
				Instantiate(AirportParkingLot, new Vector3(x * xDistance, y + .2f, z + 3.7f), AirportParkingLot.transform.rotation);
			}
			else if(rnd == 5 && x > 1)
			{
				Instantiate(AirportBuilding, new Vector3(x * xDistance, y, z), AirportBuilding.transform.rotation);
			}
			else if(rnd == 6 && x > 1)
			{
				Instantiate(Hanger, new Vector3(x * xDistance, y, z), new Quaternion(0, -180, 0, 0));
				Instantiate(PoliceCar, new Vector3(x * xDistance, 19.45f, -1.3f), PoliceCar.transform.rotation);
			}
			else if(rnd == 7 && x > 1)
			{
				Instantiate(RunwaySmall, new Vector3(x * xDistance, y, z), new Quaternion(0, -90, 0, 0));
				Instantiate(Taxi, new Vector3(x * xDistance, 19.45f, -1.3f), PoliceCar.transform.rotation);
			}
			else if(rnd == 8 && x > 1)
			{
				Instantiate(AirportMain, new Vector3(x * xDistance, y, z), Quaternion.identity);
				Instantiate(FireHydrant, new Vector3(x * xDistance, 20.28f, 0), FireHydrant.transform.rotation);

			}
			else if(rnd == 9 && x > 1)
			{
				Instantiate(AirportBuilding2, new Vector3(x * xDistance, y, z), Quaternion.identity);
			}
			else if(rnd == 10 && x > 1)
			{
				Instantiate(AirportBuildingSmall, new Vector3(x * xDistance, y, z), AirportBuildingSmall.transform.rotation);
			}
			else if(rnd == 11 && x > 1)
			{
				Instantiate(AirportMain, new Vector3(x * xDistance, y, z), Quaternion.identity);
				Instantiate(FireHydrant, new Vector3(x * xDistance, 20.28f, 0), FireHydrant.transform.rotation);
			}
			else if(rnd == 12 && x > 1)
			{
				Instantiate(AirportBuilding, new Vector3(x * xDistance, y, z), AirportBuilding.transform.rotation);
				Instantiate(FireHydrant, new Vector3(x * xDistance, 20.28f, 0), FireHydrant.transform.rotation);
			}
			else if(rnd == 13 && x > 1)
			{
				Instantiate(Runway, new Vector3(x * xDistance, y, z), Quaternion.identity);
				Instantiate(FireHydrant, new Vector3(x * xDistance, 20.28f, 0), FireHydrant.transform.rotation);
			}
			else // just in case
			{
				Instantiate(Hanger, new Vector3(x * xDistance, y, z), new Quaternion(0, -180, 0, 0));
			}
			// The finish slot can also get a Log when its roll is above 5.
			if(rnd > 5 && x > 1)
			{
				// Each scene uses its own Log height and depth; any other scene name places no
				// Log.
				if(Application.loadedLevelName == "CityScene")
				{
					Instantiate(Log, new Vector3(x * xDistance, 19.46f, -3.51f), Log.transform.rotation);	
				}
				else if(Application.loadedLevelName == "ForrestScene")
				{
					Instantiate(Log, new Vector3(x * xDistance, 19.215f, -5.23f), Log.transform.rotation);	
				}
				else if(Application.loadedLevelName == "FarmScene")
				{
					Instantiate(Log, new Vector3(x * xDistance, 19.215f, -5.23f), Log.transform.rotation);	
				}
				else if(Application.loadedLevelName == "AirportScene")
				{
					Instantiate(Log, new Vector3(x * xDistance, 19.215f, -3.06f), Log.transform.rotation);	
				}
			}
			// Advancing after placement gives exactly one slot per frame and stops spawning after
			// 60 frames.
			x += 1;
		}
	}
}
