using UnityEngine;
#if UNITY_EDITOR
using UnityEditor;
#endif

//Attach this script as a parent to the button that will be clicked in order for the Unity event system to pick it up.
public class QuitOnClick : MonoBehaviour
{
	public void Quit()
	{
		// Stops play mode in the editor; a built game quits.
#if UNITY_EDITOR
		EditorApplication.isPlaying = false; 
#else
		Application.Quit ();
#endif
	}

}
