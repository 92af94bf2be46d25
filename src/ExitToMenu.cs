using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ExitToMenu : MonoBehaviour
{
    private void OnTriggerEnter (Collider Hitbox)
        {
            // Only objects tagged Hitbox, not Player, send the game back to MSRMenu.
            if (Hitbox.gameObject.tag == "Hitbox")
                {
            SceneManager.LoadScene("MSRMenu", LoadSceneMode.Single);
                }
        }
}
