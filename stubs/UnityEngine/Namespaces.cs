// A plain stand-in for the Unity engine (not Unity's code): UI text, scene loading and an empty
// Game Center platform (a sign-in service, not rebuilt), so the scripts' usings compile.
namespace UnityEngine.UI {
	public class Text : Component {
		public string text = "";
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		// At the end of the frame every object of the loaded scene is destroyed and the named
		// scene is built.
		public static void LoadScene (string sceneName) {
			Engine.Load (sceneName);
		}
	}
}

namespace UnityEngine.SocialPlatforms.GameCenter {
	public class GameCenterPlatform {
	}
}
