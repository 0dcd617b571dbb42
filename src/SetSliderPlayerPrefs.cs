using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Keeps the slider in PlayerPrefs under NameObject + NumberObject, e.g. "Volume0".
/// </summary>
public class SetSliderPlayerPrefs : MonoBehaviour {

	[Space(10)]
	[Header("Name Object For Enable/Disable In Game(Example : Ring):")]
	[Space(5)]
	public string NameObject;
	[Space(10)]
	[Header("Number Object Selected(Example : 1)(Plese set number 0 for Defualt!):")]
	[Space(5)]
	public int NumberObject;
	[Space(10)]
	[Header("Slider For Set Value:")]
	[Space(5)]
	public Slider Value;
	int check;
	public float value1 = 0.3f;
	// Use this for initialization
	void Start () 
	{
		// The "ridercheck" flag tells a first run, which gets value1, from later runs, which
		// restore the saved float, or value1 where this NumberObject has none saved yet.
		check = PlayerPrefs.GetInt(NameObject + "ridercheck");
		if(check == 0) {
			PlayerPrefs.SetInt(NameObject + "ridercheck",1);
			Value.value = value1;
		}
		else {
			Value.value = PlayerPrefs.GetFloat(NameObject + NumberObject,value1);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Saved every frame, so the stored value never lags the slider.
		PlayerPrefs.SetFloat(NameObject + NumberObject,Value.value);
	}
}
