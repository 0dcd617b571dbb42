using UnityEngine;

public class OffAutoGaz : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		// Writes "GAZ" as 0 and "CanControl" as 1 when this object starts.
		PlayerPrefs.SetInt("GAZ",0);
		PlayerPrefs.SetInt("CanControl",1);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
