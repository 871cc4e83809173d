/*
 * Plays the start sound and scales in the heading and numbered buttons as soon as it starts, with
 * no intro slide. Each frame it spins the background, and a click on a numbered button saves its
 * number under activeGame and loads the alpha scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class state : MonoBehaviour {
	public Camera cam;
	public GameObject number;
	public GameObject alpha;
	public GameObject word;
	public GameObject math;
	public GameObject target;
	public GameObject timeout;
	public ParticleSystem WinEmitter;
	AudioSource myaudio;


	void Start () {
		playMusic ("btn_start");
		Invoke ("game", 0);


	}
	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			RaycastHit hit;
			Ray ray = cam.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast (ray, out hit)) {
				if (hit.transform != null) {
					Rigidbody rb = hit.transform.GetComponent<Rigidbody> ();
					print (rb.name);
					// The hit object's name must be an integer string, since int.Parse in
					// changeState throws before any scene load otherwise.
					changeState (rb.name);

				}
			}
		}

		GameObject.Find ("BG").transform.Rotate (Vector3.forward * 0.08f);


	}


	void game()
	{
		// The heading grows to 40 while the buttons reach 0.6, each after its own random delay of
		// 0 to 0.5 seconds.
		iTween.ScaleTo(GameObject.Find("heading"),iTween.Hash("x",40f,"y",40f,"delay",Random.Range(0f,0.5f)));
		iTween.ScaleTo(GameObject.Find("2"),iTween.Hash("x",0.6f,"y",0.6f,"delay",Random.Range(0f,0.5f)));
		iTween.ScaleTo(GameObject.Find("3"),iTween.Hash("x",0.6f,"y",0.6f,"delay",Random.Range(0f,0.5f)));
		iTween.ScaleTo(GameObject.Find("4"),iTween.Hash("x",0.6f,"y",0.6f,"delay",Random.Range(0f,0.5f)));
		iTween.ScaleTo(GameObject.Find("5"),iTween.Hash("x",0.6f,"y",0.6f,"delay",Random.Range(0f,0.5f)));
		iTween.ScaleTo(GameObject.Find("6"),iTween.Hash("x",0.6f,"y",0.6f,"delay",Random.Range(0f,0.5f)));
		iTween.ScaleTo(GameObject.Find("1"),iTween.Hash("x",0.6f,"y",0.6f,"delay",Random.Range(0f,0.5f)));
	}

	void Emitter()
	{

		// Replaces any inspector-assigned WinEmitter with the particle system found on the object
		// named effect.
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
		// Attaches a new AudioSource to heading on every call instead of using the myaudio field.
		AudioSource _audio = GameObject.Find ("heading").AddComponent<AudioSource>();
		_audio.clip = Resources.Load<AudioClip> ("audio/" + sound);
		_audio.Play ();

	}

}
