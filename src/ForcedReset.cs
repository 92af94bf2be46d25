/*
 * Reloads the first currently loaded scene whenever the ResetObject cross-platform input button is
 * pressed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

[RequireComponent(typeof(GUITexture))]
public class ForcedReset : MonoBehaviour
{
	void Update ()
	{
		if ( UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonDown( "ResetObject" ) )
		{
			SceneManager.LoadScene( SceneManager.GetSceneAt( 0 ).name );
		}
	}
}
