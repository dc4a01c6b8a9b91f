/*
 * Builds a farm level one slot per frame along X, 100 slots 12 units apart, with a windmill and
 * tree at slot 0 and the finish at slot 99. A roll picks each middle slot's prefabs. Rolls of 11
 * or more also add a Log placed by scene name. The seed fixed in Start makes the layout repeat on
 * each load, provided nothing else draws from Random first.
 */
using UnityEngine;

public class SpawnFarmLand : MonoBehaviour {
	public GameObject Windmill;
	public GameObject House1;
	public GameObject finish;
	public GameObject House2;
	public GameObject House3;
	public GameObject Field;
	public GameObject Circus;
	public GameObject Pond;
	public GameObject House4;
	public GameObject PoliceCar;
	public GameObject FireHydrant;
	public GameObject Taxi;
	public GameObject Car1;
	public GameObject ToonTree;
	public GameObject Log;
	private float x;
	private int lastRoll;

	void Start ()
	{
		// A fixed seed gives the same roll sequence and so the same farm layout each time this
		// runs.
		Random.seed = 422;		
	}
	
	void Update () 
	{
		if(x < 100)
		{
			float y = 19.8f;
			// Scaling Random.value by 14 and truncating gives mostly 0 to 13; 0 matches no case
			// and goes to the final windmill branch.
			int rnd = (int)(Random.value * 14);
			int rndTree = Random.Range(1, 3);
			float xDistance = 12f;
			float z = 5f;
			// A repeat is rolled again from 1 to 13, which can still equal the last roll; the
			// first roll of 0 counts as a repeat because lastRoll starts at 0.
			if(rnd == lastRoll)
			{
				rnd = Random.Range(1, 14);
			}
			Debug.Log(rnd);
			lastRoll = rnd;
			if(x == 0) // First House
			{
				Instantiate(Windmill, new Vector3(x * xDistance, y, z), Windmill.transform.rotation);
				Instantiate(ToonTree, new Vector3((x * xDistance) - 4f, 19.45f, 1.3f), ToonTree.transform.rotation);

			}
			else if(x == 99) // finish
			{
				Instantiate(finish, new Vector3(x * xDistance, y - .8f, -1.6f), finish.transform.rotation);
			}
			else if(rnd == 1 || x > 85) // blue house with yellow roof
			{
				// Taken for a roll of 1 and, whatever the roll, for slots 86 to 98, so the stretch
				// before the finish is a row of House1 with trees.
				Instantiate(House1, new Vector3(x * xDistance, y, z), House1.transform.rotation);
				Instantiate(ToonTree, new Vector3((x * xDistance) - 4f, 19.45f, 1.3f), ToonTree.transform.rotation);
			}
			else if(rnd == 2 && x > 1)
			{
				Instantiate(House3, new Vector3(x * xDistance, y, z), House3.transform.rotation);
				Instantiate(ToonTree, new Vector3((x * xDistance) - 4f, 19.45f, 1.3f), ToonTree.transform.rotation);
			}
			else if(rnd == 3 && x > 1)
			{
				Instantiate(House2, new Vector3(x * xDistance, y, z), House2.transform.rotation);
				Instantiate(ToonTree, new Vector3((x * xDistance) - 4f, 19.45f, 1.3f), ToonTree.transform.rotation);
			}
			else if(rnd == 4 && x > 1)
			{
				Instantiate(House3, new Vector3(x * xDistance, y, z), House3.transform.rotation);
			}
			else if(rnd == 5 && x > 1)
			{
				Instantiate(Circus, new Vector3(x * xDistance, y, z + 5), Circus.transform.rotation);
			}
			else if(rnd == 6 && x > 1)
			{
				Instantiate(Field, new Vector3(x * xDistance, y, z), Field.transform.rotation);
				Instantiate(ToonTree, new Vector3((x * xDistance) - 4f, 19.45f, 1.3f), ToonTree.transform.rotation);
			}
			else if(rnd == 7 && x > 1)
			{
				Instantiate(House4, new Vector3(x * xDistance, y, z), House4.transform.rotation);
				Instantiate(Taxi, new Vector3(x * xDistance, 19.45f, -1.3f), PoliceCar.transform.rotation);
			}
			else if(rnd == 8 && x > 1)
			{
				Instantiate(House2, new Vector3(x * xDistance, y, z), House2.transform.rotation);
				Instantiate(FireHydrant, new Vector3(x * xDistance, 20.28f, 0), FireHydrant.transform.rotation);
			}
			else if(rnd == 9 && x > 1)
			{
				Instantiate(Pond, new Vector3(x * xDistance, y, z), Pond.transform.rotation);
				Instantiate(Car1, new Vector3(x * xDistance, 19.45f, -1.3f), Car1.transform.rotation);
			}
			else if(rnd == 10 && x > 1)
			{
				Instantiate(House1, new Vector3(x * xDistance, y, z), House1.transform.rotation);
			}
			else if(rnd == 11 && x > 1)
			{
				Instantiate(House2, new Vector3(x * xDistance, y, z), House2.transform.rotation);
				Instantiate(FireHydrant, new Vector3(x * xDistance, 20.28f, 0), FireHydrant.transform.rotation);
			}
			else if(rnd == 12 && x > 1)
			{
				Instantiate(Field, new Vector3(x * xDistance, y, z), Field.transform.rotation);
			}
			else if(rnd == 13 && x > 1)
			{
				Instantiate(Field, new Vector3(x * xDistance, y, z), Field.transform.rotation);
				Instantiate(Car1, new Vector3(x * xDistance, 19.45f, -1.3f), Car1.transform.rotation);
			}
			else // just in case
			{
				// Also reached at slot 1 whenever the roll is not 1, since every other case there
				// needs x above 1.
				Instantiate(Windmill, new Vector3(x * xDistance, y, z), Windmill.transform.rotation);
				Instantiate(FireHydrant, new Vector3(x * xDistance, 20.28f, 0), FireHydrant.transform.rotation);
			}
			// Only rolls 11 to 13, and 14, add a Log, so logs are sparser here than in the airport
			// level; FarmScene uses the same offsets as CityScene.
			if(rnd > 10 && x > 1)
			{
                if(Application.loadedLevelName == "CityScene")
                {
				    Instantiate(Log, new Vector3(x * xDistance, 19.46f, -3.51f), Log.transform.rotation);	
                }
                else if (Application.loadedLevelName == "ForrestScene")
                {
                    Instantiate(Log, new Vector3(x * xDistance, 19.215f, -5.23f), Log.transform.rotation);	
                }
                else if (Application.loadedLevelName == "FarmScene")
                {
                    Instantiate(Log, new Vector3(x * xDistance, 19.46f, -3.51f), Log.transform.rotation);	
                }
			}
			// Placement stops once slot 99 is built.
			x += 1;
		}
	}
}
