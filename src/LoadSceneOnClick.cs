using UnityEngine;
using UnityEngine.SceneManagement; //Required for SceneManager functionality

//Attach this script as a parent to the button that will be clicked in order for the Unity Event system to pick it up.
public class LoadSceneOnClick : MonoBehaviour

{
	//Attach this function to your Button GameObject's On Click () in the Inspector
	//Change the Int in the Inspector to change which Scene will be loaded (0 to load Scene 0, 1 to load Scene 1 etc).
	public void LoadByIndex(int sceneIndex)
	{
		// The index is set on the button's On Click in the Inspector.
		SceneManager.LoadScene(sceneIndex);
	}

}
