// A plain stand-in for the Unity engine (not Unity's code): sprites, sounds and particles (no
// picture and no sound is made), assets loaded from Resources/ beside the program, and
// PlayerPrefs kept in a small key=value file in the working directory.
using System.IO;
using System.Linq;

namespace UnityEngine {
	public class Sprite : Object {
	}

	public class AudioClip : Object {
	}

	public class SpriteRenderer : Component {
		public Sprite sprite;
	}

	public class AudioSource : Component {
		public AudioClip clip;

		public void Play () {
		}

		public void PlayOneShot (AudioClip clip) {
		}
	}

	public class ParticleSystem : Component {
		public void Play () {
		}
	}

	public static class Resources {
		// The file Resources/<path>.<any extension>, as an asset named after the file; null where
		// there is none.
		public static T Load<T> (string path) where T : Object, new() {
			string folder = Path.Combine (System.AppContext.BaseDirectory, "Resources", Path.GetDirectoryName (path));
			string file = Directory.Exists (folder) ? Directory.GetFiles (folder, Path.GetFileName (path) + ".*").FirstOrDefault () : null;
			if (file == null)
				return null;
			T asset = new T ();
			asset.name = Path.GetFileNameWithoutExtension (file);
			return asset;
		}
	}

	public static class PlayerPrefs {
		const string file = "PlayerPrefs.txt";

		// 0 when unset.
		public static int GetInt (string key) {
			string line = Lines ().FirstOrDefault (l => l.StartsWith (key + "="));
			return line == null ? 0 : int.Parse (line.Substring (key.Length + 1));
		}

		public static void SetInt (string key, int value) {
			File.WriteAllLines (file, Lines ().Where (l => !l.StartsWith (key + "=")).Append (key + "=" + value));
		}

		static string[] Lines () {
			return File.Exists (file) ? File.ReadAllLines (file) : new string[0];
		}
	}
}
