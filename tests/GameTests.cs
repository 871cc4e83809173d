/*
 * Drives the game's scenes frame by frame through Engine and Program, and checks each mode's rules
 * by reading UI text, positions and scales of objects found by name. Load, Play and Until are the
 * shared steps: Load swaps the scene and steps once, Play picks a mode the way a player does, and
 * Until steps or taps until a condition holds. All tests share the static scene,
 * Engine.liveObjects and PlayerPrefs, which is why test parallelization is switched off for the
 * assembly.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// One test for each thing the game does, through the example's scenes and the stand-in's frames.
public class GameTests {
	/// <summary>
	/// Runs once before any test uses the class, so every scene is added before the first
	/// LoadScene.
	/// </summary>
	static GameTests () {
		Program.AddScenes ();
	}

	static void Load (string scene) {
		SceneManager.LoadScene (scene);
		// Steps one frame after the load so the new scene's objects exist for the finds and taps
		// that follow.
		Engine.Frame ();
	}

	// Chooses the mode on gameState as a player does, then taps startGame.
	static void Play (int mode) {
		Load ("gameState");
		// Mode buttons are named by their digit, and a tap that hits nothing returns false and
		// fails here.
		Assert.True (Program.Tap (mode.ToString ()));
		Assert.True (Program.Tap ("startGame"));
	}

	static string Text (string name) {
		// A missing object makes this throw instead of returning an empty text.
		return GameObject.Find (name).GetComponent<Text> ().text;
	}

	static Vector3 Scale (string name) {
		return GameObject.Find (name).transform.localScale;
	}

	/// <summary>
	/// Throws when the points label holds anything but an integer.
	/// </summary>
	static int Points { get { return int.Parse (Text ("points")); } }
	static string Prompt { get { return Text ("gameWord"); } }

	static bool Digit (string name) {
		// Only a single digit from 1 to 8 matches, so "x1", "time" and letters do not.
		return Regex.IsMatch (name, "^[1-8]$");
	}

	// The play buttons that createButtons spawned.
	static GameObject[] Spawned () {
		// Letter and digit buttons are exactly the one-character names.
		return Engine.liveObjects.Where (o => o.name.Length == 1 || o.name == "x1" || o.name == "time").ToArray ();
	}

	// Runs frames until done, tapping on the way a button that wanted names as soon as one can be
	// hit, so that no random draw makes a test fail; at most 60 s.
	static void Until (Func<bool> done, Func<string, bool> wanted = null) {
		for (int frame = 0; !done (); frame++) {
			// At 60 frames a second, 3600 frames is the 60 s limit.
			Assert.True (frame < 3600, "not done in 60 s");
			// Takes the first live object that is wanted and hittable; with no wanted filter, this
			// loop only steps frames.
			GameObject button = wanted == null ? null : Engine.liveObjects.FirstOrDefault (o => wanted (o.name) && Program.CanHit (o));
			if (button != null)
				Engine.Tap (button.transform.position);
			else
				Engine.Frame ();
		}
	}

	[Fact]
	public void MenuOpening () {
		Load ("menu");
		Engine.Run (1.9f);
		// At 1.9 s the first logo sits at y 0 and nothing can be hit yet.
		Assert.Equal (0, GameObject.Find ("company").transform.position.y);
		Assert.DoesNotContain (Engine.liveObjects, Program.CanHit);
		Engine.Run (1.7f);
		// By 3.6 s the first logo has moved to y 2000 and the second has taken its place.
		Assert.Equal (2000, GameObject.Find ("company").transform.position.y);
		Assert.Equal (0, GameObject.Find ("produce").transform.position.y);
		Engine.Run (2.1f);
		Assert.Equal (2000, GameObject.Find ("produce").transform.position.y);
		Assert.Equal (40, Scale ("heading").x);
		// By 5.7 s the six mode buttons are the only hittable objects, in this order.
		Assert.Equal ("1 2 3 4 5 6", string.Join (" ", Engine.liveObjects.Where (Program.CanHit).Select (o => o.name)));
	}

	[Fact]
	public void MenuModeChoice () {
		Load ("menu");
		Assert.True (Program.Tap ("3"));
		Assert.Equal ("alpha", Engine.scene);
		Assert.Equal (3, PlayerPrefs.GetInt ("activeGame"));
	}

	[Fact]
	public void GameStateModeChoice () {
		Load ("gameState");
		Engine.Run (1.6f);
		Assert.All ("123456", b => Assert.Equal (0.6f, Scale (b.ToString ()).x));
		Assert.True (Program.Tap ("5"));
		Engine.Frame ();
		Assert.Equal ("alpha", Engine.scene);
		Assert.Equal ("Target", Text ("scoreTarget"));
	}

	[Fact]
	public void ModeIntro () {
		Load ("gameState");
		Assert.True (Program.Tap ("3"));
		Engine.Run (2.5f);
		Assert.Equal ("bg3", GameObject.Find ("BG").GetComponent<SpriteRenderer> ().sprite.name);
		Assert.Equal ("HowToPlay3", GameObject.Find ("howToPlay").GetComponent<SpriteRenderer> ().sprite.name);
		// Compares the label text and its x scale together as one tuple.
		Assert.Equal (("Complete", 1f), (Text ("scoreText"), Scale ("scoreText").x));
		Assert.Equal (("Words", 1.5f), (Text ("scoreTarget"), Scale ("scoreTarget").x));
		Assert.Equal ("Ready", Text ("levelMessage"));
		Engine.Run (1.4f);
		Assert.Equal (0, Scale ("startGame").x);
		Engine.Run (1.2f);
		Assert.Equal (1.8f, Scale ("startGame").x);
		Assert.Equal (0, Scale ("scoreText").x);
	}

	[Theory]
	[InlineData (1, "^[1-4]$", "^[1-4]$")]
	[InlineData (6, "^29$", "^([1-8]|time|x1)$")]
	public void Start (int mode, string prompt, string buttons) {
		Play (mode);
		Engine.Run (1.6f);
		Assert.Matches (prompt, Prompt);
		Assert.Equal (0.6f, Scale ("pauseBtn").x);
		Assert.NotEmpty (Spawned ());
		Assert.All (Spawned (), b => Assert.Matches (buttons, b.name));
	}

	[Fact]
	public void Numbers () {
		Play (1);
		// Taps the button whose name equals the prompt, which is the correct answer in this mode.
		Until (() => Points > 0, name => name == Prompt);
		Assert.InRange (Points, 4, 7);
		Engine.Run (0.5f);
		Assert.Matches ("^[1-4]$", Prompt);
	}

	[Fact]
	public void Alphabet () {
		Play (2);
		Until (() => Points > 0, name => name == Prompt);
		int points = Points;
		Assert.InRange (points, 4, 7);
		// Tapping x1 costs a life (the dots go from three to two) and leaves the points unchanged.
		Until (() => Text ("lifes") == "..", name => name == "x1");
		Assert.Equal (points, Points);
	}

	[Fact]
	public void Words () {
		Play (3);
		Engine.Run (1);
		// Taps a letter that is absent from the word to lose one life.
		Until (() => Text ("lifes") == "..", name => name.Length == 1 && !Prompt.Contains (name));
		// Matched letters are wrapped in green color tags, so removing them leaves only the
		// letters still to find.
		Func<string> left = () => Regex.Replace (Prompt, "<color=#b1ff00>.</color>", "");
		Until (() => Prompt.Contains ("<color"), name => name.Length == 1 && left ().Contains (name));
		// No letter that was already matched may still be among the remaining ones.
		foreach (Match found in Regex.Matches (Prompt, "<color=#b1ff00>(.)</color>"))
			Assert.DoesNotContain (found.Groups[1].Value, left ());
		Until (() => Points > 0, name => name.Length == 1 && left ().Contains (name));
		Assert.InRange (Points, 4, 7);
		Assert.Equal ("", left ());
	}

	static int Answer () {
		// A prompt such as "3+4" gives 7; each term between plus signs is parsed and summed.
		return Prompt.Split ('+').Sum (int.Parse);
	}

	[Fact]
	public void Equations () {
		Play (4);
		Engine.Run (1);
		// Taps a wrong digit until one life is gone, and a wrong answer earns nothing.
		Until (() => Text ("lifes") == "..", name => Digit (name) && int.Parse (name) != Answer ());
		Assert.Equal (0, Points);
		Until (() => Points > 0, name => name == Answer ().ToString ());
		Assert.InRange (Points, 4, 7);
	}

	[Fact]
	public void Countdown () {
		Play (5);
		Engine.Run (1);
		Assert.Equal ("100", Prompt);
		Until (() => Points > 0, Digit);
		// The count starts at 100 and drops by the points earned, so 6 points leave "94".
		Assert.Equal ((100 - Points).ToString (), Prompt);
	}

	[Fact]
	public void Timeout () {
		Play (6);
		Until (() => Points > 0, Digit);
		// Mode 6 pays 7 to 9 points for an answer.
		Assert.InRange (Points, 7, 9);
		int shown = 0;
		// Keeps the last count seen before the bonus text appears, so shown is the value just
		// before the time tap.
		Until (() => {
			if (Text ("addTime") != "")
				return true;
			shown = int.Parse (Prompt);
			return false;
		}, name => name == "time");
		// The bonus reads like "+3", so the first character is dropped before parsing.
		int added = int.Parse (Text ("addTime").Substring (1));
		Assert.InRange (added, 2, 5);
		// The clock may tick once in between: shown 20 with 3 added gives 22 or 23.
		Assert.InRange (int.Parse (Prompt), shown + added - 1, shown + added);
		// Waits until a button reaches x 0 or 1, then until the game is over.
		Until (() => Spawned ().Any (b => b.transform.position.x == 0 || b.transform.position.x == 1));
		Until (() => Text ("scoreText") == "You Scored");
		Assert.Null (GameObject.Find ("seconds"));
	}

	[Fact]
	public void Lives () {
		Play (2);
		// Three lives, each taken away by one x1 tap.
		foreach (string left in new[] { "..", ".", "" })
			Until (() => Text ("lifes") == left, name => name == "x1");
		Engine.Run (2.1f);
		Assert.Equal (("You Scored", 1f), (Text ("scoreText"), Scale ("scoreText").x));
	}

	[Theory]
	[InlineData ("levelContinue")]
	[InlineData ("levelMenu")]
	public void LevelUp (string choice) {
		Play (5);
		// The level-up panel reaches x scale 55 once the points pass the 100 target.
		Until (() => Scale ("LevelUpBody").x == 55, Digit);
		Assert.True (Points > 100);
		Assert.Equal ((4f, 3f), (Scale ("levelContinue").x, Scale ("levelMenu").x));
		Engine.Run (1.6f);
		Assert.Empty (Spawned ());
		Assert.True (Program.Tap (choice));
		if (choice == "levelMenu") {
			Assert.Equal ("gameState", Engine.scene);
			return;
		}
		Engine.Run (1.2f);
		// Continuing sets the next target to 275 and spawns buttons only at x -0.5 or 0.5.
		Assert.Equal ("275", Prompt);
		Assert.NotEmpty (Spawned ());
		Assert.All (Spawned (), b => Assert.Contains (b.transform.position.x, new[] { -0.5f, 0.5f }));
		Assert.Equal (0, Scale ("LevelUpBody").x);
	}

	[Fact]
	public void Pause () {
		Play (6);
		Engine.Run (1);
		Assert.True (Program.Tap ("pauseBtn"));
		Engine.Run (1.6f);
		// The pause panel sits at y 4 while shown and at y -22 once hidden.
		Assert.Equal (4, GameObject.Find ("pauseShow").transform.position.y);
		string count = Prompt;
		Assert.Empty (Spawned ());
		Engine.Run (2);
		// The count stays frozen while the game is paused.
		Assert.Equal (count, Prompt);
		Assert.True (Program.Tap ("continueBtn"));
		Until (() => Spawned ().Any ());
		Engine.Run (1);
		Assert.True (int.Parse (Prompt) < int.Parse (count));
		Assert.Equal (-22, GameObject.Find ("pauseShow").transform.position.y);
		Assert.True (Program.Tap ("menuBtn"));
		Assert.Equal ("gameState", Engine.scene);
	}

	// The best score of the mode is raised only by a higher score.
	[Theory]
	[InlineData (0)]
	[InlineData (1000)]
	public void GameOver (int best) {
		// Sets a best score before playing: 0 lets the new score replace it, 1000 keeps it.
		PlayerPrefs.SetInt ("BestScore1", best);
		Play (1);
		Until (() => Points > 0, name => name == Prompt);
		int points = Points;
		Assert.True (Program.Tap ("cancel"));
		Engine.Run (2.6f);
		Assert.Equal (("You Scored", 1f), (Text ("scoreText"), Scale ("scoreText").x));
		Assert.Equal ((points.ToString (), 2f), (Text ("currentScore"), Scale ("currentScore").x));
		Assert.Equal ("BEST " + Math.Max (best, points), Text ("bestScore"));
		Assert.Equal (Math.Max (best, points), PlayerPrefs.GetInt ("BestScore1"));
		// The game over screen returns to gameState on its own after this wait.
		Engine.Run (1.4f);
		Assert.Equal ("gameState", Engine.scene);
		Assert.True (Program.Tap ("2"));
		Engine.Frame ();
		Assert.Equal ("Alphabet", Text ("scoreTarget"));
	}

	[Fact]
	public void Restart () {
		Play (6);
		Until (() => Points > 0, Digit);
		Until (() => Text ("lifes") == "..", name => name == "x1");
		Until (() => Text ("addTime") != "", name => name == "time");
		Engine.Run (2);
		Assert.True (Program.Tap ("restartBtn"));
		// Restarting at once restores three lives, zero points and a count of 30.
		Assert.Equal (("...", "0", "30"), (Text ("lifes"), Text ("points"), Prompt));
		Engine.Run (1.6f);
		Until (() => Spawned ().Any ());
		Assert.All (Spawned (), b => Assert.Contains (b.transform.position.x, new[] { -0.5f, 0.5f }));
		Assert.Equal ("28", Prompt);
	}

	[Fact]
	public void CancelAndMenu () {
		Play (3);
		Engine.Run (1);
		Assert.True (Program.Tap ("cancel"));
		Engine.Run (2);
		Assert.Equal ("You Scored", Text ("scoreText"));
		Assert.True (Program.Tap ("menu"));
		Assert.Equal ("gameState", Engine.scene);
	}
}
