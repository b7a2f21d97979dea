using UnityEngine;
using UnityEditor;

//Attach this script as a parent to the button that will be clicked in order for the Unity event system to pick it up.
public class QuitOnClick : MonoBehaviour
{
	public void Quit()
	{
		// Only stops play mode in the editor.
		EditorApplication.isPlaying = false; 
	}

}
