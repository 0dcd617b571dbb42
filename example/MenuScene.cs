/*
 * Builds the menu scene by hand. It first clears the engine's static state, then creates one
 * GameObject per script and gives every public field a newly made object, component or constant.
 * Each button is stored in Buttons under its name, so a caller can click it with onClick.Invoke().
 * Each component made through Add is also kept in parts, which State reads to report texts and
 * sounds. Build the scene first, then call Play, which runs Start and the later frames, then call
 * State.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The menu scene, built in code as the scene's Inspector would wire it: each script of src/ on a
/// GameObject, every public field filled with an object named after the field.
/// </summary>
public class MenuScene {
	public MenuSelectCar Menu;
	public LockObject Lock;
	public PanelBuy PanelBuy;
	public SetPlayerPrefs Choice;
	public SetSliderPlayerPrefs Volume;
	public ShowMoney Money;
	public ShowScore Score;
	public SoundClick Sound;
	public PlayAnimations Animations;
	public LoadLevel Level;
	public OffAutoGaz AutoGaz;
	public readonly Dictionary<string, Button> Buttons = new Dictionary<string, Button>();
	readonly List<Component> parts = new List<Component>();

	public MenuScene()
	{
		// Clear empties the engine's object list, pending Invokes, coroutines and loads, and
		// resets time and the quit flag. PlayerPrefs are left alone, so a new scene runs on the
		// prefs an earlier one wrote.
		Engine.Clear();
		Menu = Script<MenuSelectCar>();
		Menu.Car1 = Object("Car1");
		Menu.Car2 = Object("Car2");
		// Car1 gets no price here; the NextCar test checks that MoneyBuy becomes CarMoney2 once
		// car 2 is shown.
		Menu.CarMoney2 = 1000;
		Menu.Car3 = Object("Car3");
		Menu.CarMoney3 = 2000;
		Menu.Car4 = Object("Car4");
		Menu.CarMoney4 = 3000;
		Menu.Car5 = Object("Car5");
		Menu.CarMoney5 = 4000;
		Menu.Car6 = Object("Car6");
		Menu.CarMoney6 = 5000;
		Menu.GoToGarage = Click("GoToGarage");
		Menu.BackToMenu = Click("BackToMenu");
		Menu.GoToSellectLevel = Click("GoToSellectLevel");
		Menu.ExitGame = Click("ExitGame");
		Menu.StartPage = Object("StartPage");
		Menu.GaragePage = Object("GaragePage");
		Menu.SellectLevelPage = Object("SellectLevelPage");
		Menu.SellecrCarPage = Object("SellecrCarPage");
		Menu.SportPages = Object("SportPages");
		Menu.SportPageCar1 = Object("SportPageCar1");
		Menu.SportPageCar2 = Object("SportPageCar2");
		Menu.SportPageCar3 = Object("SportPageCar3");
		Menu.SportPageCar4 = Object("SportPageCar4");
		Menu.SportPageCar5 = Object("SportPageCar5");
		Menu.SportPageCar6 = Object("SportPageCar6");
		Menu.GoSportCar = Click("GoSportCar");
		Menu.NextCar = Click("NextCar");
		Menu.BackCar = Click("BackCar");
		Menu.BackMenuSellectCar = Click("BackMenuSellectCar");
		// The NextCar test watches this Image's color alpha rise during the fade and fall after
		// it.
		Menu.Selectimage = Add<Image>(Object("Selectimage"));
		Menu.ObjectAnimator = Object("ObjectAnimator");

		// The item of LockObject's comments: "Ring" number 2, its score price within the
		// first-launch Score and its money price above the first-launch Money.
		Lock = Script<LockObject>();
		Lock.NameObject = "Ring";
		Lock.NumberObject = 2;
		// The panel starts inactive; PanelBuy is given this same object, so both scripts act on
		// one panel.
		Lock.Panel = Object("Panel", false);
		Lock.MoneyForBuy = 5;
		Lock.ScoreForBuy = 1200;
		Lock.SaleMoney = Click("SaleMoney");
		Lock.SaleScore = Click("SaleScore");
		Lock.LockButton = Click("LockButton");
		Lock.MoneyText = Add<Text>(Object("MoneyText"));
		Lock.ScoreText = Add<Text>(Object("ScoreText"));
		// Disables starts active and both Enables objects start inactive; the tests see which of
		// the two Enables objects is active after launch as the locked or bought state.
		Lock.Disables = new GameObject[] { Object("Disables") };
		Lock.EnablesUnLock = new GameObject[] { Object("EnablesUnLock", false) };
		Lock.EnablesLock = new GameObject[] { Object("EnablesLock", false) };
		Lock.Audios = Add<AudioSource>(Object("Audios"));
		Lock.Audio2Active = true;
		Lock.Audios2 = Add<AudioSource>(Object("Audios2"));

		PanelBuy = Script<PanelBuy>();
		PanelBuy.Panel = Lock.Panel;
		Choice = Script<SetPlayerPrefs>();
		Choice.NameObject = "Ring";
		Choice.ButtonSet = Click("ButtonSet");
		Volume = Script<SetSliderPlayerPrefs>();
		Volume.NameObject = "Volume";
		Volume.Value = Add<Slider>(Object("Value"));
		Money = Script<ShowMoney>();
		Money.ShowMoneys = Add<Text>(Object("ShowMoneys"));
		Score = Script<ShowScore>();
		Score.TextShowScore = Add<Text>(Object("TextShowScore"));
		Sound = Script<SoundClick>();
		Sound.Click = Click("Click");
		// The click sound sits on the Click button's own GameObject, so State lists it as "Click".
		Sound.Audios = Add<AudioSource>(Sound.Click.gameObject);
		Animations = Script<PlayAnimations>();
		Animations.PlayAnimation = Click("PlayAnimation");
		Animations.NameAnim = "Spin";
		Animations.Anim = Add<Animation>(Object("Anim"));
		Animations.Txt = Add<Text>(Object("Txt"));
		Animations.Anims = "Play";
		Level = Script<LoadLevel>();
		Level.PageLoading = Object("PageLoading", false);
		Level.Load = Click("Load");
		Level.ImageLoad = Add<Image>(Object("ImageLoad"));
		// Starts at 0 instead of the Image default of 1, so the loading test can see the fill
		// rise.
		Level.ImageLoad.fillAmount = 0;
		AutoGaz = Script<OffAutoGaz>();
	}

	/// <summary>
	/// The constructor of every new GameObject adds it to Engine.objects. An inactive one gets no
	/// Start or Update, and State's active list skips it.
	/// </summary>
	static GameObject Object(string name, bool active = true)
	{
		GameObject go = new GameObject(name);
		go.SetActive(active);
		return go;
	}
	/// <summary>
	/// The host object is named after the script type, for example "LockObject". The script itself
	/// is not added to parts.
	/// </summary>
	static T Script<T>() where T : MonoBehaviour, new()
	{
		return Object(typeof(T).Name).AddComponent<T>();
	}
	/// <summary>
	/// Keeps components in creation order, which is the order of State's texts and played lists.
	/// </summary>
	T Add<T>(GameObject go) where T : Component, new()
	{
		T part = go.AddComponent<T>();
		parts.Add(part);
		return part;
	}
	Button Click(string name)
	{
		// An indexer assignment, so a repeated name would replace the earlier button instead of
		// throwing.
		return Buttons[name] = Add<Button>(Object(name));
	}

	/// <summary>Plays frames for this much game time.</summary>
	public void Play(float seconds)
	{
		// Frame count is seconds divided by the 0.02 step, rounded: Play(2) runs 100 frames,
		// Play(0.4f) runs 20 and Play(0.1f) runs 5.
		for(int i = 0; i < Math.Round(seconds / Engine.step); i++) {
			Engine.PlayFrame();
		}
	}

	/// <summary>What the player sees and hears: active objects, texts, slider, fill, sounds, load.</summary>
	public string State()
	{
		StringBuilder state = new StringBuilder("active:");
		// Walks every object in creation order, inactive ones included, and names only the active
		// ones.
		foreach(GameObject go in Engine.objects) {
			if(go.activeSelf) {
				state.Append(' ').Append(go.name);
			}
		}
		state.Append("\ntexts:");
		foreach(Component part in parts) {
			if(part is Text) {
				state.Append(' ').Append(part.gameObject.name).Append('=').Append(((Text)part).text);
			}
		}
		state.Append("\nplayed:");
		foreach(Component part in parts) {
			if(part is AudioSource && ((AudioSource)part).isPlaying) {
				state.Append(' ').Append(part.gameObject.name);
			}
		}
		// The clip name goes on the same line, after the played sounds.
		if(Animations.Anim.isPlaying) {
			state.Append(" clip ").Append(Animations.Anim.clip);
		}
		// InvariantCulture keeps a dot as the decimal mark on any machine, for example "slider
		// 0.8".
		state.Append(string.Format(CultureInfo.InvariantCulture, "\nslider {0}, ImageLoad fill {1}, scene asked: {2}",
			Volume.Value.value, Level.ImageLoad.fillAmount, SceneManager.sceneAsked));
		return state.ToString();
	}
}
