/*
 * Returns to the MSRMenu scene 52 seconds after this object starts. Start launches a coroutine
 * that waits, logs the time, and then loads the menu in place of the open scenes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ReturnToMenuTimerC : MonoBehaviour
{
    IEnumerator coroutine;
    void Start()
    {
        print("Starting " + Time.time);

        coroutine = WaitAndPrint(52f);

        StartCoroutine(coroutine); // Run the coroutine now.

        // StartCoroutine returns at the first yield, so this line prints the same time as the
        // first one.
        print("Before WaitAndPrint Finishes " + Time.time);
    }

   IEnumerator WaitAndPrint(float waitTime)
    {
        while (true)
        {
            yield return new WaitForSeconds(waitTime);
            print("WaitAndPrint " + Time.time);
            
        
            SceneManager.LoadScene("MSRMenu", LoadSceneMode.Single);   
        }
    }
 
}
