/*
 * Runs an intro that slides two title objects off screen and then pops in a heading and six
 * numbered buttons with a particle burst and a start sound. Each frame it spins the background,
 * and a click on a button saves that button's number and loads the alpha scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class menu : MonoBehaviour {
	public Camera cam;
	public ParticleSystem WinEmitter;
	AudioSource myaudio;
	void Start () {
		// Moves start after their delays: produce heads to the origin at 2 seconds and leaves
		// toward y 2000 at 4 seconds, when game is also invoked.
		iTween.MoveTo(GameObject.Find("company"),iTween.Hash("x",0f,"y",2000f,"delay",2));
		iTween.MoveTo(GameObject.Find("produce"),iTween.Hash("x",0f,"y",0f,"delay",2));
		iTween.MoveTo(GameObject.Find("produce"),iTween.Hash("x",0f,"y",2000f,"delay",4));

		Invoke ("game", 4);


	}
	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			RaycastHit hit;
			Ray ray = cam.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast (ray, out hit)) {
				if (hit.transform != null) {
					Rigidbody rb = hit.transform.GetComponent<Rigidbody> ();
					// The hit object's name must be an integer string such as 3, because
					// changeState parses it and int.Parse throws on anything else.
					print (rb.name);
					changeState (rb.name);

				}
			}
		}

		// Turns a fixed 0.08 degrees per frame, so the spin speed follows the frame rate.
		GameObject.Find ("BG").transform.Rotate (Vector3.forward * 0.08f);
	}


	void game()
	{
		// Each object waits its own random 0 to 0.5 second delay, so the buttons appear staggered.
		iTween.ScaleTo(GameObject.Find("heading"),iTween.Hash("x",40f,"y",40f,"delay",Random.Range(0f,0.5f)));
		iTween.ScaleTo(GameObject.Find("2"),iTween.Hash("x",0.6f,"y",0.6f,"delay",Random.Range(0f,0.5f)));
		iTween.ScaleTo(GameObject.Find("3"),iTween.Hash("x",0.6f,"y",0.6f,"delay",Random.Range(0f,0.5f)));
		iTween.ScaleTo(GameObject.Find("4"),iTween.Hash("x",0.6f,"y",0.6f,"delay",Random.Range(0f,0.5f)));
		iTween.ScaleTo(GameObject.Find("5"),iTween.Hash("x",0.6f,"y",0.6f,"delay",Random.Range(0f,0.5f)));
		iTween.ScaleTo(GameObject.Find("6"),iTween.Hash("x",0.6f,"y",0.6f,"delay",Random.Range(0f,0.5f)));
		iTween.ScaleTo(GameObject.Find("1"),iTween.Hash("x",0.6f,"y",0.6f,"delay",Random.Range(0f,0.5f)));

		Invoke ("Emitter", 0);
		playMusic ("btn_start");

	}

	void Emitter()
	{

		WinEmitter = GameObject.Find ("effect").GetComponent<ParticleSystem> ();
		WinEmitter.Play ();
	}
	void changeState(string state)
	{
		print (state);
		PlayerPrefs.SetInt ("activeGame", int.Parse(state));
		SceneManager.LoadScene ("alpha");
	}
	void playMusic(string sound)
	{
		// Each call adds another AudioSource; the clip path is relative to a Resources folder, for
		// example audio/btn_start.
		AudioSource _audio = GameObject.Find ("heading").AddComponent<AudioSource>();
		_audio.clip = Resources.Load<AudioClip> ("audio/" + sound);
		_audio.Play ();

	}

}
