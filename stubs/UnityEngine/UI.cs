// Stand-in for the Unity engine's UI components, not rebuilt here: plain components of a
// GameObject holding what src/ reads and writes; a click is onClick.Invoke().
using System.Collections.Generic;

namespace UnityEngine.Events {
	public delegate void UnityAction();

	public class UnityEvent {
		readonly List<UnityAction> calls = new List<UnityAction>();

		public void AddListener(UnityAction call)
		{
			calls.Add(call);
		}
		public void Invoke()
		{
			foreach(UnityAction call in calls.ToArray()) {
				call();
			}
		}
	}
}

namespace UnityEngine.UI {
	public class Button : Component {
		public Events.UnityEvent onClick = new Events.UnityEvent();
	}

	public class Text : Component {
		public string text = "";
	}

	public class Image : Component {
		public float fillAmount = 1;
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Slider : Component {
		public float value;
	}
}

namespace UnityEngine {
	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	/// <summary>Records that it played: no sound is made.</summary>
	public class AudioSource : Component {
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}
	}

	/// <summary>Records the clip it was asked to play: nothing is animated.</summary>
	public class Animation : Component {
		public bool isPlaying;
		public string clip;

		public bool Play(string animation)
		{
			clip = animation;
			isPlaying = true;
			return true;
		}
	}
}
