/*
 * Shows a loading page and loads the "LightMapping1" scene asynchronously when Load is clicked.
 * Update copies the operation's progress into the fill of ImageLoad each frame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class LoadLevel : MonoBehaviour {
	public GameObject PageLoading;
	public Button Load;
	public float Loaded;
	int load = 0;
	AsyncOperation async;

	public Image ImageLoad;

	void Start () 
	{
		Load.onClick.AddListener(() => 
		{
			PlayerPrefs.SetInt("TimeGo",1);
			PageLoading.gameObject.SetActive(true);
			load_level();
		});
	}
	
	void Update ()
	{
		// async stays null until the coroutine starts, so the fill is left untouched before the
		// click.
		if(async != null) {
			ImageLoad.fillAmount = async.progress;
		}
	}
	void load_level()
	{
		StartCoroutine("_loading");
	}
	IEnumerator _loading()
	{
        async = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync("LightMapping1");
		while(!async.isDone) {
			print(async.progress);
			yield return async;
		}
	}

}
