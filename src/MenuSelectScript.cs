using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEditor;

public class MenuSelectScript : MonoBehaviour {

	void Start () {
	
	}
	

	/// <summary>
	/// Button 0 loads scene 2; button 1 stops play mode.
	/// </summary>
	void Update () {
		if (Input.GetKeyDown (KeyCode.JoystickButton0)) 
		{
			SceneManager.LoadScene (2);
		}
		if (Input.GetKeyDown (KeyCode.JoystickButton1)) 
		{
			// EditorApplication only exists in the editor, so this script needs UnityEditor to
			// compile.
			EditorApplication.isPlaying = false; 
		}
	}
}
