/*
 * Tests the menu scripts through MenuScene. Each test runs Launch, which plays two seconds so
 * Start and the first updates run, then clicks buttons and checks active flags, texts and
 * PlayerPrefs keys. Calling Launch again without a reset acts as a later game start on the stored
 * prefs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// One test a job of the menu, each through the example's scene on empty PlayerPrefs; a later
/// launch is a fresh scene on the PlayerPrefs the first left. All in one class: the engine's state
/// is static, so they run one after another.
/// </summary>
public class MenuTests {
	static MenuScene Launch(bool firstLaunch = false)
	{
		if(firstLaunch) {
			// DeleteAll only replaces the in-memory dictionary. The prefs file is not read again,
			// because the dictionary is no longer null.
			PlayerPrefs.DeleteAll();
		}
		MenuScene scene = new MenuScene();
		scene.Play(2);
		return scene;
	}

	static void Click(MenuScene scene, string button)
	{
		// Invokes the listeners, then plays 100 frames so delayed Invokes and coroutines finish
		// before the asserts.
		scene.Buttons[button].onClick.Invoke();
		scene.Play(2);
	}

	[Fact]
	public void FirstLaunchWritesDefaultsAndLaterLaunchKeepsThem()
	{
		MenuScene scene = Launch(true);
		// On empty prefs the first launch shows Score 5000 and Money 2, and writes the flags
		// checked below.
		Assert.Equal("5000", scene.Score.TextShowScore.text);
		Assert.Equal("2", scene.Money.ShowMoneys.text);
		Assert.True(scene.Menu.Car1.activeSelf);
		Assert.True(scene.Menu.StartPage.activeSelf);
		Assert.False(scene.Menu.GaragePage.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("StartSets8"));
		Assert.Equal(1, PlayerPrefs.GetInt("BuyCar1"));
		Assert.Equal(0, PlayerPrefs.GetInt("BuyCar6"));
		Assert.Equal(1, PlayerPrefs.GetInt("level1lock"));
		Assert.Equal(1, PlayerPrefs.GetInt("TimeGo"));

		// The later launch shows the stored 700 instead of 5000, so the first-launch defaults are
		// not written again.
		PlayerPrefs.SetInt("Score", 700);
		scene = Launch();
		Assert.Equal("700", scene.Score.TextShowScore.text);
	}

	[Fact]
	public void SavedCarShowsAndOutOfRangeIsResetToCar1()
	{
		Launch(true);
		PlayerPrefs.SetInt("CarSellected", 4);
		MenuScene scene = Launch();
		Assert.True(scene.Menu.Car4.activeSelf);
		Assert.False(scene.Menu.Car1.activeSelf);

		// 9 is outside cars 1 to 6. The launch shows car 1 and also stores 1 back into
		// CarSellected.
		PlayerPrefs.SetInt("CarSellected", 9);
		scene = Launch();
		Assert.True(scene.Menu.Car1.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("CarSellected"));
	}

	[Fact]
	public void PagesSwitchAndExitAsksToQuit()
	{
		MenuScene scene = Launch(true);
		Click(scene, "GoToGarage");
		Assert.False(scene.Menu.StartPage.activeSelf);
		Assert.True(scene.Menu.GaragePage.activeSelf);
		Click(scene, "BackToMenu");
		Assert.True(scene.Menu.StartPage.activeSelf);
		Assert.False(scene.Menu.GaragePage.activeSelf);
		Click(scene, "GoToGarage");
		Click(scene, "GoToSellectLevel");
		Assert.False(scene.Menu.GaragePage.activeSelf);
		Assert.True(scene.Menu.SellectLevelPage.activeSelf);
		Assert.False(Application.quitRequested);
		Click(scene, "ExitGame");
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void NextCarSwapsAfterTheFadeAndBackCarStopsAtCar1()
	{
		MenuScene scene = Launch(true);
		// Invokes without Click so the test can stop after 20 frames, mid-fade. At that point
		// ObjectAnimator is active, the alpha is above 0.9 and car 1 still shows. After 80 more
		// frames car 2 shows and the alpha is below 0.1.
		scene.Buttons["NextCar"].onClick.Invoke();
		scene.Play(0.4f);
		Assert.True(scene.Menu.ObjectAnimator.activeSelf);
		Assert.True(scene.Menu.Selectimage.color.a > 0.9f);
		Assert.True(scene.Menu.Car1.activeSelf);
		scene.Play(1.6f);
		Assert.True(scene.Menu.Car2.activeSelf);
		Assert.False(scene.Menu.Car1.activeSelf);
		Assert.False(scene.Menu.ObjectAnimator.activeSelf);
		Assert.True(scene.Menu.Selectimage.color.a < 0.1f);
		Assert.Equal(2, PlayerPrefs.GetInt("CarSellected"));
		Assert.Equal(scene.Menu.CarMoney2, PlayerPrefs.GetInt("MoneyBuy"));
		Assert.False(scene.Menu.GoSportCar.gameObject.activeSelf);
		Assert.False(scene.Menu.GoToSellectLevel.gameObject.activeSelf);

		// From car 2, the first BackCar gives car 1. The second keeps car 1, the lowest.
		Click(scene, "BackCar");
		Click(scene, "BackCar");
		Assert.True(scene.Menu.Car1.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("CarSellected"));
		Assert.True(scene.Menu.GoSportCar.gameObject.activeSelf);
	}

	[Fact]
	public void SportPageOpensForTheSelectedCarAndCloses()
	{
		MenuScene scene = Launch(true);
		Click(scene, "GoToGarage");
		Click(scene, "GoSportCar");
		Assert.True(scene.Menu.SportPages.activeSelf);
		Assert.True(scene.Menu.SportPageCar1.activeSelf);
		Assert.False(scene.Menu.SportPageCar6.activeSelf);
		Assert.False(scene.Menu.GaragePage.activeSelf);
		Click(scene, "BackMenuSellectCar");
		Assert.False(scene.Menu.SportPages.activeSelf);
		Assert.False(scene.Menu.SportPageCar1.activeSelf);
		Assert.True(scene.Menu.GaragePage.activeSelf);
	}

	[Fact]
	public void LockedItemIsBoughtWithEnoughScoreOnlyAndStaysBought()
	{
		MenuScene scene = Launch(true);
		LockObject item = scene.Lock;
		Assert.True(item.EnablesLock[0].activeSelf);
		Assert.False(item.EnablesUnLock[0].activeSelf);

		// Before LockButton opens the panel, SaleScore buys nothing, even though the score of 5000
		// covers the price of 1200.
		Click(scene, "SaleScore");
		Assert.Equal(0, PlayerPrefs.GetInt("Ring2Lock"));
		Assert.Equal("5000", scene.Score.TextShowScore.text);

		Click(scene, "LockButton");
		Assert.True(item.Panel.activeSelf);
		Assert.False(item.Disables[0].activeSelf);
		Assert.Equal("5", item.MoneyText.text);
		Assert.Equal("1200", item.ScoreText.text);

		// Money 2 is below the price of 5, so nothing is bought, the panel stays open and no sound
		// plays.
		Click(scene, "SaleMoney");
		Assert.Equal("2", scene.Money.ShowMoneys.text);
		Assert.Equal(0, PlayerPrefs.GetInt("Ring2Lock"));
		Assert.True(item.Panel.activeSelf);
		Assert.False(item.Audios.isPlaying);

		// With the panel open, 5000 minus 1200 leaves 3800. The key Ring2Lock joins NameObject
		// "Ring" and NumberObject 2, and Ring becomes 2.
		Click(scene, "SaleScore");
		Assert.Equal("3800", scene.Score.TextShowScore.text);
		Assert.Equal(1, PlayerPrefs.GetInt("Ring2Lock"));
		Assert.Equal(2, PlayerPrefs.GetInt("Ring"));
		Assert.False(item.EnablesLock[0].activeSelf);
		Assert.True(item.EnablesUnLock[0].activeSelf);
		Assert.True(item.Audios.isPlaying);
		Assert.True(item.Audios2.isPlaying);
		Assert.False(item.Panel.activeSelf);

		scene = Launch();
		Assert.False(scene.Lock.EnablesLock[0].activeSelf);
		Assert.True(scene.Lock.EnablesUnLock[0].activeSelf);
	}

	[Fact]
	public void ChoiceButtonSavesTheSelectionAndHidesTheBuyPanel()
	{
		MenuScene scene = Launch(true);
		Click(scene, "LockButton");
		Assert.True(scene.Lock.Panel.activeSelf);
		// Ring is set to 2 by hand; ButtonSet sets it back to 0 and closes the panel that
		// LockButton opened.
		PlayerPrefs.SetInt("Ring", 2);
		Click(scene, "ButtonSet");
		Assert.Equal(0, PlayerPrefs.GetInt("Ring"));
		Assert.Equal(0, PlayerPrefs.GetInt("RingObjectActivs"));
		Assert.False(scene.Lock.Panel.activeSelf);
	}

	[Fact]
	public void SliderStartsAtValue1AndIsRestoredOnALaterLaunch()
	{
		MenuScene scene = Launch(true);
		Assert.Equal(scene.Volume.value1, scene.Volume.Value.value);
		scene.Volume.Value.value = 0.8f;
		// Five frames let the slider script store 0.8 before the relaunch reads it back.
		scene.Play(0.1f);
		scene = Launch();
		Assert.Equal(0.8f, scene.Volume.Value.value);
	}

	[Fact]
	public void ClickSoundAndAnimationPlayOnAClick()
	{
		MenuScene scene = Launch(true);
		Assert.Equal("Play", scene.Animations.Txt.text);
		Assert.False(scene.Sound.Audios.isPlaying);
		Click(scene, "Click");
		Assert.True(scene.Sound.Audios.isPlaying);
		Click(scene, "PlayAnimation");
		Assert.True(scene.Animations.Anim.isPlaying);
		Assert.Equal("Spin", scene.Animations.Anim.clip);
	}

	[Fact]
	public void LoadShowsTheLoadingPageAndLoadsTheLevel()
	{
		MenuScene scene = Launch(true);
		PlayerPrefs.SetInt("TimeGo", 0);
		// The checks that follow run before any frame, so TimeGo, the loading page and the scene
		// request are all set within the click.
		scene.Buttons["Load"].onClick.Invoke();
		Assert.Equal(1, PlayerPrefs.GetInt("TimeGo"));
		Assert.True(scene.Level.PageLoading.activeSelf);
		Assert.Equal("LightMapping1", SceneManager.sceneAsked);
		scene.Play(0.1f);
		// A load's progress rises by 0.1 a frame, so after 5 frames the fill lies inside this
		// range.
		Assert.InRange(scene.Level.ImageLoad.fillAmount, 0.1f, 0.9f);
		scene.Play(2);
		Assert.Equal(1f, scene.Level.ImageLoad.fillAmount);
	}

	[Fact]
	public void OffAutoGazWritesGazAndControl()
	{
		Launch(true);
		// GetInt returns 0 for a missing key too, so this check cannot tell a stored 0 from an
		// unset GAZ.
		Assert.Equal(0, PlayerPrefs.GetInt("GAZ"));
		Assert.Equal(1, PlayerPrefs.GetInt("CanControl"));
	}
}
