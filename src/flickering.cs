using UnityEngine;

public class flickering: MonoBehaviour
{
	private float intensity;
	private float t;

	// Use this for initialization
	
	void Start ()
	{
		intensity = light.intensity;
	}
	
	// Update is called once per frame
	
	void Update ()
	{
		t += Time.deltaTime;
		
		// Swings between 0.8 and 1.2 times the starting intensity.
		light.intensity = intensity + Mathf.Sin(t * (1 - Mathf.Sin(t * 25)) * 5) * intensity / 5;
	}
}
