using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The start: plays the engine's part for the menu scene. One command a line on standard input:
/// a button's name clicks it, "slider V" moves the volume slider; each is followed by two seconds
/// of frames and the state. At the end of input, or when the game quits, PlayerPrefs are saved.
/// </summary>
public static class Program {
	public static void Main()
	{
		MenuScene scene = new MenuScene();
		scene.Play(2);
		Console.WriteLine(scene.State());
		string line;
		while(!Application.quitRequested && (line = Console.ReadLine()) != null) {
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			float value;
			if(words.Length == 2 && words[0] == "slider" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out value)) {
				scene.Volume.Value.value = value;
			}
			else if(scene.Buttons.ContainsKey(line.Trim())) {
				scene.Buttons[line.Trim()].onClick.Invoke();
			}
			else {
				Console.WriteLine("no button named \"" + line.Trim() + "\"");
				continue;
			}
			scene.Play(2);
			Console.WriteLine(scene.State());
		}
		PlayerPrefs.Save();
	}
}
