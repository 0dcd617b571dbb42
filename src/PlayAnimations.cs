using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sets the label text at start and plays the clip NameAnim on each click.
/// </summary>
public class PlayAnimations : MonoBehaviour {

	public Button PlayAnimation;
	public string NameAnim;
	public Animation Anim;
	public Text Txt;
	public string Anims;
	// Use this for initialization
	void Start () 
	{
		Txt.text = Anims;
		PlayAnimation.onClick.AddListener(() => {
			Anim.Play(NameAnim);
		});
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
