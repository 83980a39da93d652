/*
 * Hides the assigned fade-in screen two seconds after the scene starts, through a coroutine
 * launched from Start, and only logs a warning when no screen is assigned.
 */
using UnityEngine;
using System.Collections;

public class FADEIN2 : MonoBehaviour
{   
    [Header("Fade In")]
    [SerializeField] private GameObject fadeScreenIn;
    
    void Start()
    {
        StartCoroutine(EventStarter());
    }

    IEnumerator EventStarter()
    {
    
        yield return new WaitForSeconds(2f);

        if (fadeScreenIn != null)
            fadeScreenIn.SetActive(false);
        else
            Debug.LogWarning("Fade Screen In has not been assigned!");
    }
}
