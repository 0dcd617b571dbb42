using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Refreshes the text from "Money" every frame to show purchases at once.
/// </summary>
public class ShowMoney : MonoBehaviour {
	[Space(10)]
	[Header("Text Ui For Show Money:")]
	[Space(5)]
	public Text ShowMoneys;
	public int Money;

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		Money = PlayerPrefs.GetInt("Money");
		ShowMoneys.text = Money.ToString();
	}
}
