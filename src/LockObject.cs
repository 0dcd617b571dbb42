/*
 * Locks one purchasable menu object behind a flag stored under NameObject + NumberObject + "Lock".
 * Start shows either the locked or the unlocked object set from that flag, then wires three
 * buttons. LockButton opens the buy panel and records this object's key in "PagesLocks". SaleScore
 * and SaleMoney spend Score or Money only when that key still matches and the balance covers the
 * price. A purchase sets the flag to 1, selects the object by writing NumberObject under
 * NameObject, plays the sound and swaps the visible sets.
 */
using UnityEngine;
using UnityEngine.UI;

public class LockObject : MonoBehaviour {
	[Space(10)]
	[Header("Lock Menu Objects:")]
	[Space(5)]
	public string NameObject;
	public int NumberObject;
	[Space(10)]
	[Header("Objects For Buy:")]
	[Space(5)]
	public GameObject Panel;
	public int MoneyForBuy;
	public int ScoreForBuy;
	public Button SaleMoney;
	public Button SaleScore;
	public Button LockButton;

	public Text MoneyText;
	public Text ScoreText;

	int Money;
	int Score;
	[Space(10)]
	[Header("Objects For Enable/Disable For Show Panel Buy:")]
	[Space(5)]
	public GameObject[] Disables;
	[Space(10)]
	[Header("If UnLock:")]
	[Space(5)]
	public GameObject[] EnablesUnLock;
	[Space(10)]
	[Header("If Lock:")]
	[Space(5)]
	public GameObject[] EnablesLock;
	[Space(10)]
	[Header("Sound:")]
	[Space(5)]
	public AudioSource Audios;
	public bool Audio2Active;
	public AudioSource Audios2;
	// Use this for initialization
	void Start () 
	{
		int en = 0;
		int ds = 0;
		int enab = 0;
		int disab = 0;

		// 0 means not bought and is also the default when the key is absent; 1 means bought. Any
		// other value leaves every object here as it is.
		int bought = PlayerPrefs.GetInt(NameObject + NumberObject + "Lock");
	
		// These loops count the array lengths. The flags are still 0 at this point, so every
		// element is counted.
		foreach(GameObject go in EnablesLock) {
			if(enab == 0) {
				en++;
			}
		}
		foreach(GameObject go in EnablesUnLock) {
			if(disab == 0) {
				ds++;
			}
		}



		if(bought == 0) {
			print(en);
			// i runs up to en, but the i == en pass only sets a flag and continues, so indices 0
			// to en-1 are visited. With three objects, en is 3 and elements 0, 1 and 2 are
			// switched.
			for(int i = 0;i <= en;i++) {
				if(en == i) {
					enab = 1;
					continue;
				}
				print("enable "+i);
				EnablesLock[i].gameObject.SetActive(true);
			}
			print(ds);
		}
		if(bought == 1) {
			print(en);
			for(int i = 0;i <= en;i++) {
				if(en == i) {
					enab = 1;
					continue;
				}
				print("enable "+i);
				EnablesLock[i].gameObject.SetActive(false);
			}
			print(ds);
			for(int i = 0;i <= ds;i++) {
				if(ds == i) {
					disab = 1;
					continue;
				}
				print("disable "+i);
				EnablesUnLock[i].gameObject.SetActive(true);
			}

		}

		int ObjectActivs = PlayerPrefs.GetInt(NameObject);

		LockButton.onClick.AddListener(() => {
			PlayerPrefs.SetInt("buyobjects",0);
			// Read again on click, so the copy saved under NameObject + "ObjectActivs" is the
			// selection current at that moment rather than the one seen in Start.
			ObjectActivs = PlayerPrefs.GetInt(NameObject);
			PlayerPrefs.SetInt(NameObject+ "ObjectActivs",ObjectActivs);
			PlayerPrefs.SetInt("BackBuy",1);

			MoneyText.text = MoneyForBuy.ToString();
			ScoreText.text = ScoreForBuy.ToString();

			// Records which object opened the panel. Both sale buttons compare against this key
			// before charging, so only a purchase for the last object opened goes through.
			PlayerPrefs.SetString("PagesLocks",NameObject + NumberObject + "Locks");
			Panel.gameObject.SetActive(true);
			int disabled = 0;
			int disablesCount = 0;
			foreach(GameObject go in Disables) {
				if(disabled == 0) {
					disablesCount++;
				}
			}
			print(ds);
			for(int i = 0;i <= disablesCount;i++) {
				if(disablesCount == i) {
					disabled = 1;
					continue;
				}
				print("disable "+i);
				Disables[i].gameObject.SetActive(false);
			}
		});

		SaleScore.onClick.AddListener(() => {
			Score = PlayerPrefs.GetInt("Score");
			// Both the key match and Score >= ScoreForBuy are required. For example, with Score
			// 5000 and ScoreForBuy 1200, Score becomes 3800.
			if(PlayerPrefs.GetString("PagesLocks") == NameObject + NumberObject + "Locks" && Score >= ScoreForBuy) {

				PlayerPrefs.SetInt("BackBuy",0);
				Panel.gameObject.SetActive(false);
				PlayerPrefs.SetInt(NameObject,NumberObject);
				PlayerPrefs.SetInt("buyobjects",1);
				PlayerPrefs.SetInt("Score",Score - ScoreForBuy);

				// Setting the flag to 1 makes later runs of Start show the unlocked set.
				PlayerPrefs.SetInt(NameObject + NumberObject + "Lock",1);

				Audios.Play();
				if(Audio2Active == true) {
					Audios2.Play();
				}

				for(int i = 0;i <= en;i++) {
					if(en == i) {
						enab = 1;
						continue;
					}
					print("enable "+i);
					EnablesLock[i].gameObject.SetActive(false);
				}
				print(ds);
				for(int i = 0;i <= ds;i++) {
					if(ds == i) {
						disab = 1;
						continue;
					}
					print("disable "+i);
					EnablesUnLock[i].gameObject.SetActive(true);
				}
			}
		});
		SaleMoney.onClick.AddListener(() => {
			Money = PlayerPrefs.GetInt("Money");
			// Same flow as the score purchase, charged against Money and MoneyForBuy instead.
			if(PlayerPrefs.GetString("PagesLocks") == NameObject + NumberObject + "Locks" && Money >= MoneyForBuy) {
				
				PlayerPrefs.SetInt("BackBuy",0);
				Panel.gameObject.SetActive(false);
				PlayerPrefs.SetInt(NameObject,NumberObject);
				PlayerPrefs.SetInt("buyobjects",1);
				PlayerPrefs.SetInt("Money",Money - MoneyForBuy);

				PlayerPrefs.SetInt(NameObject + NumberObject + "Lock",1);

				Audios.Play();
				if(Audio2Active == true) {
					Audios2.Play();
				}

				for(int i = 0;i <= en;i++) {
					if(en == i) {
						enab = 1;
						continue;
					}
					print("enable "+i);
					EnablesLock[i].gameObject.SetActive(false);
				}
				print(ds);
				for(int i = 0;i <= ds;i++) {
					if(ds == i) {
						disab = 1;
						continue;
					}
					print("disable "+i);
					EnablesUnLock[i].gameObject.SetActive(true);
				}
			}
		});
	}
}
