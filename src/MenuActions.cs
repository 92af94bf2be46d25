/*
 * Loads the scene whose name is passed, for example from a UI event.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuActions : MonoBehaviour
{
    public void MENU_ACTION_GotoPage (string sceneName) {
		Application.LoadLevel (sceneName);
	}
}
