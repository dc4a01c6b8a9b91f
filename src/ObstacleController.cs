/*
 * Obstacle behaviour that reports to the PlayerController on the Player-tagged object. Fire-tagged
 * objects register themselves on start, and a WaterSpray particle hit scores them once and hides
 * them. EndLevel objects finish the level on a particle or trigger contact.
 */
using UnityEngine;

public class ObstacleController : MonoBehaviour
{
	public bool Scored;
	
	void Start () 
	{	
		// The object named 2DFire is left out of the fire count.
		if((gameObject.tag == "Fire") && (gameObject.name != "2DFire"))
		{
			GameObject player = GameObject.FindGameObjectWithTag("Player");
			PlayerController playerController = player.GetComponent<PlayerController>();
			playerController.AddFire();
		}		
	}
	
	// Update is called once per frame
	void Update ()
	{
	}	
	
	public void OnParticleCollision(GameObject other)
	{		
		
		if((other.gameObject.tag == "WaterSpray") && (gameObject.tag == "Fire"))
		{
			// Scored keeps repeated particle collisions from adding score more than once.
			if(!Scored)
			{
			Scored = true;
			GameObject player = GameObject.FindGameObjectWithTag("Player");
			PlayerController playerController = player.GetComponent<PlayerController>();
			playerController.AddScore();	
			gameObject.SetActive(false);
			}
		}
		else if(gameObject.tag == "EndLevel")		
		{
			GameObject player = GameObject.FindGameObjectWithTag("Player");
			PlayerController playerController = player.GetComponent<PlayerController>();
			playerController.FinishLevel();	

		}
	}	
	
	public void OnTriggerEnter(Collider other)
	{				
		Debug.Log(other.gameObject.tag);
		
		if(other.gameObject.tag == "Player" && gameObject.tag == "EndLevel")
		{
			GameObject player = GameObject.FindGameObjectWithTag("Player");
			PlayerController playerController = player.GetComponent<PlayerController>();
			playerController.FinishLevel();	
		}
	}
}
