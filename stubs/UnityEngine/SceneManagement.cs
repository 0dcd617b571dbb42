// Stand-in for the Unity engine's scene loading, not rebuilt here: no scene is written, so a load
// only keeps the name asked for while its progress rises frame by frame (Engine.PlayFrame) to 1.
namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		public static string sceneAsked;

		public static AsyncOperation LoadSceneAsync(string sceneName)
		{
			sceneAsked = sceneName;
			AsyncOperation load = new AsyncOperation();
			Engine.loads.Add(load);
			return load;
		}
	}
}

namespace UnityEngine {
	public class AsyncOperation {
		public float progress;
		public bool isDone;
	}
}
