using UnityEngine;

public class DisableHighMem : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
		// This object stays active only on devices reporting 513 MB or less.
		if (SystemInfo.systemMemorySize>513)
			{
				gameObject.SetActive(false);
			}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
