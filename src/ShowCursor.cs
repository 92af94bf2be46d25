/*
 * Unlocks and shows the mouse cursor on every frame.
 */
using UnityEngine;

public class ShowCursor : MonoBehaviour
{
    void Update()
    {
    Cursor.lockState = CursorLockMode.None;
    Cursor.visible = true;
    }
}
