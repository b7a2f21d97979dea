/*
 * Plays the coin clip two seconds after start, then loads scene index 1 two seconds later,
 * chaining the steps through Invoke by method name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class FatypusMenu : MonoBehaviour {
	public AudioClip coin;
	AudioSource source;

	void PlayCoin()
	{
		source.PlayOneShot(coin);
		Invoke("SetScene", 2f);
	}

	void SetScene()
	{
		SceneManager.LoadScene(1);
	}

	// Use this for initialization
	void Start () {
		source = GetComponent<AudioSource> ();
		Invoke ("PlayCoin", 2f);
	}
}
