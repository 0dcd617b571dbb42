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
			string command = line.Trim();
			string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			float value;
			if(words.Length == 2 && words[0] == "slider" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out value)) {
				scene.Volume.Value.value = value;
			}
			else if(scene.Buttons.ContainsKey(command)) {
				scene.Buttons[command].onClick.Invoke();
			}
			else {
				Console.WriteLine("no button named \"" + command + "\"");
				continue;
			}
			scene.Play(2);
			Console.WriteLine(scene.State());
		}
		PlayerPrefs.Save();
	}
}
