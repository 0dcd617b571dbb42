using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each frame mirrors "BackBuy" onto the panel: 1 shows it, 0 hides it, other values leave it as it
/// is.
/// </summary>
public class PanelBuy : MonoBehaviour {
	public GameObject Panel;
	public int chek;
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		chek = PlayerPrefs.GetInt("BackBuy");
		if(PlayerPrefs.GetInt("BackBuy") == 1) {
			Panel.gameObject.SetActive(true);
		}
		else if(PlayerPrefs.GetInt("BackBuy") == 0) {
			Panel.gameObject.SetActive(false);
		}
	}
}
