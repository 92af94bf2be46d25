/*
 * Loads the MSRMenu scene, replacing every open scene, when a collider tagged Hitbox enters this
 * trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ExitToMenu : MonoBehaviour
{
    private void OnTriggerEnter (Collider col)
        {
            if (col.gameObject.tag == "Hitbox")
                {
            SceneManager.LoadScene("MSRMenu", LoadSceneMode.Single);
                }
        }
}
