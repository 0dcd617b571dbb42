/*
 * Drives a menu with six cars, one shown at a time, and the start, garage, level-select,
 * car-select and per-car sport pages. The displayed car is tracked in NumberCarSelect, which
 * Update writes to "CarSellected" every frame, together with the car's price under "MoneyBuy".
 * Next and Back clicks play a fade over Selectimage through a chain of Invoke calls: darken, swap
 * the car, fade back, then hide the overlay. The first run seeds the starting save data. Later
 * runs only restore the last car shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuSelectCar : MonoBehaviour {

	[Space(10)]
	[Header("Cars In Menu:")]
	[Space(5)]
	public GameObject Car1;
	public int CarMoney1;
	[Space(10)]
	public GameObject Car2;
	public int CarMoney2;
	[Space(10)]
	public GameObject Car3;
	public int CarMoney3;
	[Space(10)]
	public GameObject Car4;
	public int CarMoney4;
	[Space(10)]
	public GameObject Car5;
	public int CarMoney5;
	[Space(10)]
	public GameObject Car6;
	public int CarMoney6;
	[Space(10)]



	[Space(10)]
	[Header("Buttons Garage:")]
	[Space(5)]
	public Button GoToGarage;
	public Button BackToMenu;
	public Button GoToSellectLevel;
	public Button ExitGame;
	[Space(10)]
	[Header("Pages:")]
	[Space(5)]
	public GameObject StartPage;
	public GameObject GaragePage;
	public GameObject SellectLevelPage;
	public GameObject SellecrCarPage;
	public GameObject SportPages;
	public GameObject SportPageCar1;
	public GameObject SportPageCar2;
	public GameObject SportPageCar3;
	public GameObject SportPageCar4;
	public GameObject SportPageCar5;
	public GameObject SportPageCar6;
	[Space(10)]
	[Header("Buttons:")]
	[Space(5)]
	public Button GoSportCar;
	public Button NextCar;
	public Button BackCar;
	[Space(10)]
	[Header("Buttons Sport:")]
	[Space(5)]
	public Button BackMenuSellectCar;
	
	/// <summary>
	/// Index of the displayed car. Only the values 1 to 6 match a car, and Next and Back never move
	/// it outside that range.
	/// </summary>
	public int NumberCarSelect = 1;
	int StartSet = 1;
	GameObject CarSellected;
	public Image Selectimage;
	public GameObject ObjectAnimator;
	/// <summary>
	/// 1 makes Update darken Selectimage toward opaque black, and 0 fades it back out. alpha starts
	/// at 0.
	/// </summary>
	int fadeIn;
	float alpha;

	[Space(10)]
	[Header("Chaneg Objects:")]
	[Space(5)]
	public float TimeChange = 0.5f;

	float fadeStep;
	/// <summary>
	/// Shows the car that matches NumberCarSelect. Any other value, such as 0 from a missing key,
	/// stores 1 and calls this method again through Invoke, which then shows Car1.
	/// </summary>
	void SellectCarInSrartGame() 
	{
		if(NumberCarSelect == 1) {
			Car1.gameObject.SetActive(true);
		}
		else if(NumberCarSelect == 2) {
			Car2.gameObject.SetActive(true);
		}
		else if(NumberCarSelect == 3) {
			Car3.gameObject.SetActive(true);
		}
		else if(NumberCarSelect == 4) {
			Car4.gameObject.SetActive(true);
		}
		else if(NumberCarSelect == 5) {
			Car5.gameObject.SetActive(true);
		}
		else if(NumberCarSelect == 6) {
			Car6.gameObject.SetActive(true);
		}
		else {
			PlayerPrefs.SetInt("CarSellected",1);
			NumberCarSelect = PlayerPrefs.GetInt("CarSellected");
			Invoke("SellectCarInSrartGame",(0));
		}
	}
	// Use this for initialization
	void Start () 
	{
		Time.timeScale = 1;
		NumberCarSelect = PlayerPrefs.GetInt("CarSellected");
		// Invoke defers the call, so it runs after the rest of Start has hidden all six cars, and
		// the selected car stays visible.
		Invoke("SellectCarInSrartGame",(0));
		PlayerPrefs.SetInt("Garajecubemap",0);
		ObjectAnimator.gameObject.SetActive(false);

		// On a first run "CarSellected" has already been read as 0 above, so the deferred call
		// takes its fallback path. This block then seeds the save data: only car 1 owned, the
		// level 1 flag, GAZ, Score 5000, Money 2 and TimeGo. Once "StartSets8" is 1, later runs
		// skip it.
		StartSet = PlayerPrefs.GetInt("StartSets8");
		PlayerPrefs.SetInt("WinCam",0);
		if(StartSet == 1) {

		}
		else {

			PlayerPrefs.SetInt("CarSellected",1);
			PlayerPrefs.SetInt("StartSets8",1);

			PlayerPrefs.SetInt("level1lock",1);

			PlayerPrefs.SetInt("BuyCar1",1);
			PlayerPrefs.SetInt("BuyCar2",0);
			PlayerPrefs.SetInt("BuyCar3",0);
			PlayerPrefs.SetInt("BuyCar4",0);
			PlayerPrefs.SetInt("BuyCar5",0);
			PlayerPrefs.SetInt("BuyCar6",0);
			PlayerPrefs.SetInt("GAZ",1);

			PlayerPrefs.SetInt("Score",5000);
			PlayerPrefs.SetInt("Money",2);

			PlayerPrefs.SetInt("TimeGo",1);

		}

		// Resets every car and page to a known state before the deferred car selection runs.
		Car1.gameObject.SetActive(false);
		Car2.gameObject.SetActive(false);
		Car3.gameObject.SetActive(false);
		Car4.gameObject.SetActive(false);
		Car5.gameObject.SetActive(false);
		Car6.gameObject.SetActive(false);
		StartPage.gameObject.SetActive(true);
		GaragePage.gameObject.SetActive(false);
		SellectLevelPage.gameObject.SetActive(false);
		SportPageCar1.gameObject.SetActive(false);
		SportPageCar2.gameObject.SetActive(false);
		SportPageCar3.gameObject.SetActive(false);
		SportPageCar4.gameObject.SetActive(false);
		SportPageCar5.gameObject.SetActive(false);
		SportPageCar6.gameObject.SetActive(false);
		SportPages.gameObject.SetActive(false);
		SellecrCarPage.gameObject.SetActive(true);

		ExitGame.onClick.AddListener(() => {
			Application.Quit();
		});
		GoToGarage.onClick.AddListener(() => {
			
			StartPage.gameObject.SetActive(false);
			GaragePage.gameObject.SetActive(true);
			
		});
		BackToMenu.onClick.AddListener(() => {
			StartPage.gameObject.SetActive(true);
			GaragePage.gameObject.SetActive(false);
			
		});
		GoToSellectLevel.onClick.AddListener(() => {
			GaragePage.gameObject.SetActive(false);
			SellectLevelPage.gameObject.SetActive(true);
			
		});
		// Opens the sport page for the current car. If NumberCarSelect is outside 1 to 6, only the
		// garage is hidden.
		GoSportCar.onClick.AddListener(() => {
			GaragePage.gameObject.SetActive(false);
	
			if(NumberCarSelect == 1) {
				SportPageCar1.gameObject.SetActive(true);
				SportPages.gameObject.SetActive(true);
				
			}
			else if(NumberCarSelect == 2) {
				SportPages.gameObject.SetActive(true);
				SportPageCar2.gameObject.SetActive(true);

			}
			else if(NumberCarSelect == 3) {
				SportPageCar3.gameObject.SetActive(true);
				SportPages.gameObject.SetActive(true);
				
			}
			else if(NumberCarSelect == 4) {
				SportPageCar4.gameObject.SetActive(true);
				SportPages.gameObject.SetActive(true);
				
			}
			else if(NumberCarSelect == 5) {
				SportPageCar5.gameObject.SetActive(true);
				SportPages.gameObject.SetActive(true);
				
			}
			else if(NumberCarSelect == 6) {
				SportPageCar6.gameObject.SetActive(true);
				SportPages.gameObject.SetActive(true);
				
			}
		
		});
		// With TimeChange 0.5, the overlay darkens for 0.5 s and NextCars swaps the car at 0.5 s.
		// sele1 starts the fade-out at 1.0 s and the overlay is hidden at 1.5 s.
		NextCar.onClick.AddListener(() => {
			ObjectAnimator.gameObject.SetActive(true);
			fadeIn = 1;
			Invoke("NextCars",(TimeChange));
		});
		BackCar.onClick.AddListener(() => {
			ObjectAnimator.gameObject.SetActive(true);
			fadeIn = 1;
			Invoke("BackCars",(TimeChange));
		});
		// Closes only the sport page that matches the current car, then returns to the garage and
		// the car-select page.
		BackMenuSellectCar.onClick.AddListener(() => {

			if(NumberCarSelect == 1) {
				SportPageCar1.gameObject.SetActive(false);
				
			}
			else if(NumberCarSelect == 2) {
				SportPageCar2.gameObject.SetActive(false);
				
			}
			else if(NumberCarSelect == 3) {
				SportPageCar3.gameObject.SetActive(false);
				
			}
			else if(NumberCarSelect == 4) {
				SportPageCar4.gameObject.SetActive(false);
				
			}
			else if(NumberCarSelect == 5) {
				SportPageCar5.gameObject.SetActive(false);
				
			}
			else if(NumberCarSelect == 6) {
				SportPageCar6.gameObject.SetActive(false);
				
			}
			GaragePage.gameObject.SetActive(true);
			SportPages.gameObject.SetActive(false);
			SellecrCarPage.gameObject.SetActive(true);
		});
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The step is per frame, not per second. With TimeChange 0.5 the step is 0.05, so a full
		// fade takes about 20 frames whatever the frame rate.
		fadeStep = TimeChange / 10;
		if(fadeIn == 0) {
			// The test runs before subtracting, so alpha can end one step past the bound, for
			// example at 1.05 or -0.05.
			if(alpha >= 0) {
				alpha = alpha - fadeStep;
				Selectimage.color = new Color(0,0,0,alpha);
			}
		}
		else if(fadeIn == 1) {
			if(alpha <= 1f) {
				alpha = alpha + fadeStep;
				Selectimage.color = new Color(0,0,0,alpha);
			}
		}
			
		// Writing every frame keeps the saved car equal to the one shown, so the next Start
		// restores it.
		PlayerPrefs.SetInt("CarSellected",NumberCarSelect);

		// Publishes the price of the car on display. Values outside 1 to 6 leave the previous
		// price in place.
		if(NumberCarSelect == 1) {
			PlayerPrefs.SetInt("MoneyBuy",CarMoney1);

		}
		else if(NumberCarSelect == 2) {
			PlayerPrefs.SetInt("MoneyBuy",CarMoney2);
		}
		else if(NumberCarSelect == 3) {
			PlayerPrefs.SetInt("MoneyBuy",CarMoney3);

		}
		else if(NumberCarSelect == 4) {
			PlayerPrefs.SetInt("MoneyBuy",CarMoney4);
		}
		else if(NumberCarSelect == 5) {
			PlayerPrefs.SetInt("MoneyBuy",CarMoney5);
		}
		else if(NumberCarSelect == 6) {
			PlayerPrefs.SetInt("MoneyBuy",CarMoney6);
		}

		// Only owned cars ("BuyCar" + index == 1) expose the sport and level-select buttons. An
		// unowned car hides both.
		if(PlayerPrefs.GetInt("BuyCar" + NumberCarSelect) == 1) {
			GoSportCar.gameObject.SetActive(true);
			GoToSellectLevel.gameObject.SetActive(true);
		}
		else {
			GoSportCar.gameObject.SetActive(false);
			GoToSellectLevel.gameObject.SetActive(false);
		}

	}

	/// <summary>
	/// Second step of the fade chain. It starts the fade-out and hides the overlay one TimeChange
	/// later.
	/// </summary>
	void sele1()
	{
		fadeIn = 0;
		Invoke("falseanimobject",(TimeChange));
	}
	void falseanimobject()
	{
		ObjectAnimator.gameObject.SetActive(false);
	}

	/// <summary>
	/// There is no wrap-around: at car 6 nothing changes, but sele1 is still scheduled, so the fade
	/// still completes.
	/// </summary>
	void NextCars() 
	{
		Invoke("sele1",(TimeChange));
		if(NumberCarSelect == 1) {
			Car1.gameObject.SetActive(false);
			Car2.gameObject.SetActive(true);
			Car3.gameObject.SetActive(false);
			Car4.gameObject.SetActive(false);
			Car5.gameObject.SetActive(false);
			Car6.gameObject.SetActive(false);
			NumberCarSelect = 2;
		}
		else if(NumberCarSelect == 2) {
			Car1.gameObject.SetActive(false);
			Car2.gameObject.SetActive(false);
			Car3.gameObject.SetActive(true);
			Car4.gameObject.SetActive(false);
			Car5.gameObject.SetActive(false);
			Car6.gameObject.SetActive(false);
			NumberCarSelect = 3;
		}
		else if(NumberCarSelect == 3) {
			Car1.gameObject.SetActive(false);
			Car2.gameObject.SetActive(false);
			Car3.gameObject.SetActive(false);
			Car4.gameObject.SetActive(true);
			Car5.gameObject.SetActive(false);
			Car6.gameObject.SetActive(false);
			NumberCarSelect = 4;
		}
		else if(NumberCarSelect == 4) {
			Car1.gameObject.SetActive(false);
			Car2.gameObject.SetActive(false);
			Car3.gameObject.SetActive(false);
			Car4.gameObject.SetActive(false);
			Car5.gameObject.SetActive(true);
			Car6.gameObject.SetActive(false);
			NumberCarSelect = 5;
		}
		else if(NumberCarSelect == 5) {
			Car1.gameObject.SetActive(false);
			Car2.gameObject.SetActive(false);
			Car3.gameObject.SetActive(false);
			Car4.gameObject.SetActive(false);
			Car5.gameObject.SetActive(false);
			Car6.gameObject.SetActive(true);
			NumberCarSelect = 6;
		}
	}
	/// <summary>
	/// Mirror of NextCars. At car 1 nothing changes, and the fade still completes.
	/// </summary>
	void BackCars() 
	{
		Invoke("sele1",(TimeChange));
		if(NumberCarSelect == 6) {
			Car1.gameObject.SetActive(false);
			Car2.gameObject.SetActive(false);
			Car3.gameObject.SetActive(false);
			Car4.gameObject.SetActive(false);
			Car5.gameObject.SetActive(true);
			Car6.gameObject.SetActive(false);
			NumberCarSelect = 5;
		}
		else if(NumberCarSelect == 5) {
			Car1.gameObject.SetActive(false);
			Car2.gameObject.SetActive(false);
			Car3.gameObject.SetActive(false);
			Car4.gameObject.SetActive(true);
			Car5.gameObject.SetActive(false);
			Car6.gameObject.SetActive(false);
			NumberCarSelect = 4;
		}
		else if(NumberCarSelect == 4) {
			Car1.gameObject.SetActive(false);
			Car2.gameObject.SetActive(false);
			Car3.gameObject.SetActive(true);
			Car4.gameObject.SetActive(false);
			Car5.gameObject.SetActive(false);
			Car6.gameObject.SetActive(false);
			NumberCarSelect = 3;
		}
		else if(NumberCarSelect == 3) {
			Car1.gameObject.SetActive(false);
			Car2.gameObject.SetActive(true);
			Car3.gameObject.SetActive(false);
			Car4.gameObject.SetActive(false);
			Car5.gameObject.SetActive(false);
			Car6.gameObject.SetActive(false);
			NumberCarSelect = 2;
		}
		else if(NumberCarSelect == 2) {
			Car1.gameObject.SetActive(true);
			Car2.gameObject.SetActive(false);
			Car3.gameObject.SetActive(false);
			Car4.gameObject.SetActive(false);
			Car5.gameObject.SetActive(false);
			Car6.gameObject.SetActive(false);
			NumberCarSelect = 1;
		}
	}
}
