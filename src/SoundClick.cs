using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays Audios each time the Click button is pressed.
/// </summary>
public class SoundClick : MonoBehaviour {

	public Button Click;
	public AudioSource Audios;
	// Use this for initialization
	void Start () 
	{
		Click.onClick.AddListener(() => {
			Audios.Play();
		});
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
