using UnityEngine;

public class SpinWheels : MonoBehaviour
{
	public GameObject[] wheel;
	public float wheelDiameter;
	public float truckSpeed;

	public float rotationsPerUpdate;

	// Use this for initialization
	void Start ()
	{
		// Give wheelDiameter unscaled; it is scaled once here by the z scale.
		wheelDiameter *= transform.localScale.z;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Degrees this frame: speed 10 with diameter 1 is about 1146 per second.
		rotationsPerUpdate = (truckSpeed / (wheelDiameter * Mathf.PI) * 360) * Time.deltaTime;
		
		for(int i = 0; i < wheel.Length; i++)
		{
			wheel[i].transform.Rotate(rotationsPerUpdate * Vector3.up);
		}
	}
}
