// The example host: it does the engine's part for the three scripts. It builds the scenes
// "menu", "gameState" and "alpha" with what the scripts find or are handed, loads "menu", then
// reads lines until standard input ends: "wait S" runs S seconds, any other line names what to
// tap. After each line it prints the screen.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program {
	public static void Main () {
		AddScenes ();
		SceneManager.LoadScene ("menu");
		Engine.Frame ();
		Console.Write (Screen ());
		string line;
		while ((line = Console.ReadLine ()) != null) {
			line = line.Trim ();
			if (line.StartsWith ("wait "))
				Engine.Run (float.Parse (line.Substring (5), CultureInfo.InvariantCulture));
			else if (line != "" && !Tap (line))
				Console.WriteLine ("there is no " + line + " to tap");
			Console.Write (Screen ());
		}
	}

	public static void AddScenes () {
		Engine.AddScene ("menu", () => {
			menu script = CameraAndBackground ().gameObject.AddComponent<menu> ();
			script.cam = Camera.main;
			Buttons ();
			Place ("company", 0, 0);
			Place ("produce", 0, -2000);
			Place ("effect", 0, 0).AddComponent<ParticleSystem> ();
		});
		Engine.AddScene ("gameState", () => {
			CameraAndBackground ().gameObject.AddComponent<state> ().cam = Camera.main;
			Buttons ();
		});
		Engine.AddScene ("alpha", () => {
			Camera camera = CameraAndBackground ();
			GameObject.Find ("BG").AddComponent<SpriteRenderer> ();
			Place ("howToPlay", 0, 0, 0).AddComponent<SpriteRenderer> ();
			foreach (string name in new[] { "levelText", "levelMessage", "points", "lifes" })
				Label (name, 1);
			foreach (string name in new[] { "scoreText", "scoreTarget", "bestScore", "currentScore", "addTime", "gameWord" })
				Label (name, 0);
			Find<Text> ("points").text = "0";
			Find<Text> ("lifes").text = "...";
			foreach (string name in new[] { "effect", "thanos" })
				Place (name, 0, 0).AddComponent<ParticleSystem> ();
			foreach (string name in new[] { "oops", "seconds", "LevelUpBody" })
				Place (name, 0, 0, 0);
			foreach (string name in new[] { "pauseShow", "promoShow", "restart" })
				Place (name, 0, -22);
			string[] targets = { "startGame", "pauseBtn", "levelContinue", "levelMenu", "continueBtn", "menuBtn", "promoBtn", "cancel", "menu", "restartBtn" };
			for (int i = 0; i < targets.Length; i++)
				Target (targets[i], i * 5 - 22, -6, i < 4 ? 0 : 1);
			GameObject host = Place ("alpha", 0, 0);
			host.transform.position = new Vector3 (0, 0, -20);
			host.AddComponent<BoxCollider> ();
			alpha script = host.AddComponent<alpha> ();
			script.cam = camera;
			script.option = host;
			script.gameWord = Find<Text> ("gameWord");
			script.lifes = Find<Text> ("lifes");
		});
	}

	static Camera CameraAndBackground () {
		GameObject camera = Place ("Main Camera", 0, 0);
		camera.transform.position = new Vector3 (0, 0, -10);
		Place ("BG", 0, 0);
		return camera.AddComponent<Camera> ();
	}

	// The heading and the six mode buttons of the menu and gameState scenes, grown by the scripts.
	static void Buttons () {
		Place ("heading", 0, 4, 0);
		for (int i = 1; i <= 6; i++)
			Target (i.ToString (), i * 2 - 7, -2, 0);
	}

	static GameObject Place (string name, float x, float y, float scale = 1) {
		GameObject o = new GameObject (name);
		o.transform.position = new Vector3 (x, y, 0);
		o.transform.localScale = new Vector3 (scale, scale, scale);
		return o;
	}

	static void Label (string name, float scale) {
		Place (name, 0, 0, scale).AddComponent<Text> ();
	}

	static void Target (string name, float x, float y, float scale) {
		GameObject o = Place (name, x, y, scale);
		o.AddComponent<BoxCollider> ();
		o.AddComponent<Rigidbody> ();
	}

	static T Find<T> (string name) where T : Component {
		return GameObject.Find (name).GetComponent<T> ();
	}

	// True when a tap at the object's place now hits it.
	public static bool CanHit (GameObject o) {
		RaycastHit hit;
		return o && Physics.Raycast (Camera.main.ScreenPointToRay (o.transform.position), out hit) && hit.transform == o.transform;
	}

	// Frames run until a live object of that name can be hit (at most 10 s), then one tap is made
	// at its position.
	public static bool Tap (string name) {
		for (int i = 0; i < 600; i++) {
			GameObject o = Engine.liveObjects.FirstOrDefault (g => g.name == name && CanHit (g));
			if (o != null) {
				Engine.Tap (o.transform.position);
				return true;
			}
			Engine.Frame ();
		}
		return false;
	}

	// The scene's name, each live Text with text and a non-zero scale, and the names a tap can hit.
	public static string Screen () {
		GameObject[] objects = Engine.liveObjects.ToArray ();
		return "[" + Engine.scene + "]\n" + string.Concat (objects
			.Select (o => o.GetComponent<Text> ())
			.Where (t => t != null && t.text != "" && t.transform.localScale.x != 0 && t.transform.localScale.y != 0)
			.Select (t => "  " + t.name + ": " + t.text + "\n"))
			+ "  tap: " + string.Join (" ", objects.Where (CanHit).Select (o => o.name).Distinct ()) + "\n";
	}
}
