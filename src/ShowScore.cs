using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Rereads "Score" every frame so spending shows at once.
/// </summary>
public class ShowScore : MonoBehaviour {
	public Text TextShowScore;
	public int NumberScore;

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		NumberScore = PlayerPrefs.GetInt("Score");
		TextShowScore.text = NumberScore.ToString();
	}
}
