/*
 * In Awake, creates an EventSystem with a forced-active standalone input module if the scene has
 * none, so UI elements can get input.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class EventSystemChecker : MonoBehaviour {

	void Awake()
    {
        if (!FindObjectOfType<EventSystem>())
        {
            GameObject eventSystem = new GameObject("EventSystem");
            eventSystem.AddComponent<EventSystem>();
            eventSystem.AddComponent<StandaloneInputModule>().forceModuleActive = true;
        }
    }

}
