/*
 * When ButtonSet is clicked, selects an object by writing NumberObject under both NameObject and
 * NameObject + "ObjectActivs", and sets "BackBuy" to 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetPlayerPrefs : MonoBehaviour {

	[Space(10)]
	[Header("Name Object For Enable/Disable In Game(Example : Ring):")]
	[Space(5)]
	public string NameObject;
	[Space(10)]
	[Header("Number Object Selected(Example : 1)(Plese set number 0 for Defualt!):")]
	[Space(5)]
	public int NumberObject;
	[Space(10)]
	[Header("Button For Set Data:")]
	[Space(5)]
	public Button ButtonSet;
	// Use this for initialization
	void Start () 
	{
		ButtonSet.onClick.AddListener(() => {
			// Both keys get the same number, so the saved copy under "ObjectActivs" and the live
			// selection agree.
			PlayerPrefs.SetInt(NameObject + "ObjectActivs",NumberObject);
			PlayerPrefs.SetInt("BackBuy",0);
			PlayerPrefs.SetInt(NameObject,NumberObject);
			print("Is Set");
		});
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
