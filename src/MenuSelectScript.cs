using UnityEngine;
using UnityEngine.SceneManagement;
#if UNITY_EDITOR
using UnityEditor;
#endif

public class MenuSelectScript : MonoBehaviour {

	void Start () {
	
	}
	

	/// <summary>
	/// Button 0 loads scene 2; button 1 stops play mode, or quits a built game.
	/// </summary>
	void Update () {
		if (Input.GetKeyDown (KeyCode.JoystickButton0)) 
		{
			SceneManager.LoadScene (2);
		}
		if (Input.GetKeyDown (KeyCode.JoystickButton1)) 
		{
			// EditorApplication only exists in the editor; a built game quits instead.
#if UNITY_EDITOR
			EditorApplication.isPlaying = false; 
#else
			Application.Quit ();
#endif
		}
	}
}
