/*
 * Manages a prologue puzzle's hint and lives. Each press of the clue button spends one life
 * through LifeManager.Instance, refreshes three heart icons, and shows the clue for three seconds,
 * unless that life was the last. When lives reach zero, the fade-out screen is shown and scene 38
 * loads two seconds later. A separate coroutine hides the fade-in screen two seconds after start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ProloguePuzzle : MonoBehaviour
{
    public GameObject Clue;

    private bool gameOver;
    private bool puzzleCompleted;
    private Coroutine clueShown;

     [Header("Fade In")]
    [SerializeField] private GameObject Lifesystem;
    [SerializeField] private GameObject Heart1;
    [SerializeField] private GameObject Heart2;
    [SerializeField] private GameObject Heart3;
    [SerializeField] private GameObject fadeScreenIn;
    [SerializeField] private GameObject cluebutton;
    [SerializeField] private GameObject FadeOut;
    void Start()
    {
        StartCoroutine(EventStarter());
        UpdateLifeDisplay();
    }

    IEnumerator EventStarter()
    {
    
        yield return new WaitForSeconds(2f);

        if (fadeScreenIn != null)
            fadeScreenIn.SetActive(false);
        else
            Debug.LogWarning("Fade Screen In has not been assigned!");
    }
    public void cluebuttonPressed()
    {
        // Presses are ignored once lives are at zero or below.
        if (LifeManager.Instance.Lives <= 0)
            return;

        LoseLife();

        // LoseLife may have just set gameOver, so spending the last life triggers the game-over
        // fade instead of a hint.
        if (!gameOver)
        {
            if (clueShown != null) StopCoroutine(clueShown);
            clueShown = StartCoroutine(EventA());
        }
    }

    IEnumerator EventA()
    {
        // A second press within three seconds stops the earlier timer, so each paid hint shows
        // for the full three seconds.
        Clue.SetActive(true);
        yield return new WaitForSeconds(3f);
        Clue.SetActive(false);
    }

    public void UpdateLifeDisplay()
    {
        // With Lives at 2, Heart1 and Heart2 show and Heart3 hides.
        Heart1.SetActive(LifeManager.Instance.Lives >= 1);
        Heart2.SetActive(LifeManager.Instance.Lives >= 2);
        Heart3.SetActive(LifeManager.Instance.Lives >= 3);
    }

    public void LoseLife()
    {
        if (gameOver || puzzleCompleted)
            return;

        LifeManager.Instance.LoseLife();
        UpdateLifeDisplay();

        if (LifeManager.Instance.Lives <= 0)
        {
            gameOver = true;
            StartCoroutine(EventGameOver());
        }
    }
    IEnumerator EventGameOver()
    {
        FadeOut.SetActive(true);
        yield return new WaitForSeconds(2f);
        UnityEngine.SceneManagement.SceneManager.LoadScene(38);

    }
}
