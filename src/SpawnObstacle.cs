/*
 * Lays out a level as a row of 100 slots, one per frame. Each Update call while the counter is
 * under 100 picks props by a random roll, places them 12 units apart along the x axis, then
 * advances the counter. The first slot always gets House1 and a tree, the last gets the finish
 * object, and slots 86 to 98 always get House2 and a tree; other slots depend on the roll. High
 * rolls also add a log, at a height and depth that depend on the loaded scene's name.
 */
using UnityEngine;

public class SpawnObstacle : MonoBehaviour 
{
	public GameObject House1, House2, finish, House4, House5, Fire;
	//New Objects
	public GameObject SnackBar, Hospital, PoliceStation, TaxiStand;
	public GameObject PoliceCar, RoadSign, FireHydrant, Taxi;
	public GameObject Car1;
	public GameObject BuildingTall;
	public GameObject ToonTree;
	public GameObject Log;

	/// <summary>
	/// Slot counter, kept across frames and also used, times ObjectDistance, as the spawn x
	/// position; slot 5 lands at x = 60.
	/// </summary>
	private float x;
	/// <summary>
	/// Roll from the previous slot, kept so that two neighbouring slots do not get the same roll.
	/// </summary>
	private int lastRoll;

	void Start () {
	}
	
	void Update ()
	{
		if (x < 100)
		{
			float Spawnheight = 19f;
			// Integer Random.Range excludes its upper bound, so this gives 1 to 14.
			int Roll = Random.Range(1,15);
			int RollTree = Random.Range(1,3);
			float ObjectDistance = 12f;
			float ObjectDepth = 5f;
			
			// A repeated roll is bumped by one, so a repeated 14 becomes 15, which no branch names
			// and which therefore lands in the final else.
			if(Roll == lastRoll)
			{
				Roll += 1;
			}
			lastRoll = Roll;

			if(x == 0)
			{
				Instantiate(House1, new Vector3(x * ObjectDistance, Spawnheight, ObjectDepth), Quaternion.identity);
				
				Instantiate(ToonTree, new Vector3(x * ObjectDistance - 4, 19.45f, 1.3f), ToonTree.transform.rotation);
			}
			else if(x == 99)
			{
				// Slot 99 is tested before the x > 85 branch, so it gets the finish rather than
				// House2.
				Instantiate(finish, new Vector3(x * ObjectDistance ,Spawnheight, -1.6f), finish.transform.rotation);
			}
			else if(Roll == 1 || x > 85)
			{
				// Taken for any slot above 85 whatever the roll, and for roll 1 in other slots.
				Instantiate(House2, new Vector3(x * ObjectDistance, Spawnheight, ObjectDepth), Quaternion.identity);
				
				Instantiate(ToonTree, new Vector3(x * ObjectDistance - 4, 19.45f, 1.3f), ToonTree.transform.rotation);
			}
			else if(Roll == 2 && x > 1)
			{
				// Every roll branch from here on also needs x > 1, so at slot 1 any roll other
				// than 1 falls through to House1 and Car1.
				Instantiate(House5, new Vector3(x * ObjectDistance, Spawnheight, ObjectDepth), Quaternion.identity);
				
				Instantiate(ToonTree, new Vector3(x * ObjectDistance - 4, 19.45f, 1.3f), ToonTree.transform.rotation);
			}
			else if(Roll == 3 && x > 1)
			{
				Instantiate(House4, new Vector3(x * ObjectDistance, Spawnheight, ObjectDepth), Quaternion.identity);
				
				Instantiate(ToonTree, new Vector3(x * ObjectDistance - 4, 19.45f, 1.3f), ToonTree.transform.rotation);
			}
			else if(Roll == 4 && x > 1)
			{
				Instantiate(House5, new Vector3(x * ObjectDistance, Spawnheight, ObjectDepth), Quaternion.identity);
			}
			else if(Roll == 5 && x > 1)
			{
				Instantiate(Hospital, new Vector3(x * ObjectDistance, Spawnheight, ObjectDepth + 5), Hospital.transform.rotation);
			}
			else if(Roll == 6 && x > 1)
			{
				Instantiate(PoliceStation, new Vector3(x * ObjectDistance, Spawnheight, ObjectDepth), new Quaternion(0,180,0,0));
				
				Instantiate(PoliceCar, new Vector3(x * ObjectDistance, 19.45f, -1.3f), PoliceCar.transform.rotation);
			}
			else if(Roll == 7 && x > 1)
			{
				Instantiate(TaxiStand, new Vector3(x * ObjectDistance, Spawnheight, ObjectDepth), new Quaternion(0,-90,0,0));
				
				Instantiate(Taxi, new Vector3(x * ObjectDistance, 19.45f, -1.3f), PoliceCar.transform.rotation);
			}
			else if(Roll == 8 && x > 1)
			{
				Instantiate(House4, new Vector3(x * ObjectDistance, Spawnheight, ObjectDepth), Quaternion.identity);
				
				Instantiate(FireHydrant, new Vector3(x * ObjectDistance, 20.28f, 0), FireHydrant.transform.rotation);
			}
			else if(Roll == 9 && x > 1)
			{
				Instantiate(SnackBar, new Vector3(x * ObjectDistance, Spawnheight, ObjectDepth), Quaternion.identity);
				
				Instantiate(Car1, new Vector3(x * ObjectDistance, 19.45f, -1.3f), Car1.transform.rotation);
			}
			else if(Roll == 10 && x > 1)
			{
				Instantiate(House2, new Vector3(x * ObjectDistance, Spawnheight, ObjectDepth), Quaternion.identity);
			}
			else if(Roll == 11 && x > 1)
			{
				Instantiate(House4, new Vector3(x * ObjectDistance, Spawnheight, ObjectDepth), Quaternion.identity);
				
				Instantiate(FireHydrant, new Vector3(x * ObjectDistance, 20.28f, 0), FireHydrant.transform.rotation);
			}
			else if(Roll == 12 && x > 1)
			{
				Instantiate(BuildingTall, new Vector3(x * ObjectDistance, Spawnheight, ObjectDepth), Quaternion.identity);
				
				Instantiate(FireHydrant, new Vector3(x * ObjectDistance, 20.28f, 0), FireHydrant.transform.rotation);
			}
			else if(Roll == 13 && x > 1)
			{
				Instantiate(BuildingTall, new Vector3(x * ObjectDistance, Spawnheight, ObjectDepth), Quaternion.identity);
				
				Instantiate(FireHydrant, new Vector3(x * ObjectDistance, 20.28f, 0), FireHydrant.transform.rotation);
			}
			else
			{
				// Catches rolls 14 and 15, and at slot 1 every roll except 1.
				Instantiate(House1, new Vector3(x * ObjectDistance, Spawnheight, ObjectDepth), Quaternion.identity);
				
				Instantiate(Car1, new Vector3(x * ObjectDistance, 19.45f, -1.3f), Car1.transform.rotation);
			}

			// Checked apart from the chain above, so rolls 12 to 15 add a log in any slot past 1,
			// including slots 86 to 99.
			if(Roll > 11 && x > 1)
			{
				// Scene names not listed here get no log.
				if(Application.loadedLevelName == "CityScene")
				{
					Instantiate(Log, new Vector3(x * ObjectDistance, 19.46f, -3.51f), Log.transform.rotation);
				}
				else if(Application.loadedLevelName == "ForrestScene")
				{
					Instantiate(Log, new Vector3(x * ObjectDistance, 19.215f, -5.23f), Log.transform.rotation);
				}
				else if(Application.loadedLevelName == "FarmScene")
				{
					Instantiate(Log, new Vector3(x * ObjectDistance, 19.215f, -5.23f), Log.transform.rotation);
				}
			}

			// Advanced once per frame, so the level is fully laid out after 100 frames and Update
			// then does nothing.
			x++;
		}
	}
}
