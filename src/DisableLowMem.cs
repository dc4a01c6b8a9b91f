using UnityEngine;

public class DisableLowMem : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
		// This object stays active only above 513 MB, the reverse of DisableHighMem.
		if (SystemInfo.systemMemorySize<=513)
			{
				gameObject.SetActive(false);
			}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
