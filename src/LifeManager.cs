/*
 * Keeps the player's lives in one object that survives scene loads. The first instance becomes
 * Instance and later copies destroy themselves, so every scene reads and spends the same count.
 * LoseLife never takes Lives below 0, and ResetLives restores startingLives; each refreshes an
 * optional text readout.
 */
using UnityEngine;
using TMPro;

public class LifeManager : MonoBehaviour
{
    public static LifeManager Instance;

    [Header("Lives Settings")]
    public int startingLives = 3;

    [Header("Lives UI")]
    public GameObject livesDisplayPrefab;
    public Transform displayParent;
    public TMP_Text livesText;

    private GameObject spawnedDisplay;

    public int Lives { get; private set; }

    private void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            Destroy(gameObject);
            return;
        }

        Lives = startingLives;

        // The readout prefab is spawned under displayParent, and if no text was assigned, its
        // first TMP_Text child is used; a missing parent returns before the first display refresh.
        if (livesDisplayPrefab != null)
        {
            if (displayParent == null)
            {
                Debug.LogError("Assign a Canvas or UI parent!");
                return;
            }

            spawnedDisplay =
                Instantiate(livesDisplayPrefab, displayParent);

            if (livesText == null)
            {
                livesText =
                    spawnedDisplay.GetComponentInChildren<TMP_Text>();
            }
        }

        UpdateLivesDisplay();
    }

    public void LoseLife()
    {
        if (Lives > 0)
        {
            Lives--;

            UpdateLivesDisplay();

            Debug.Log("Lives remaining: " + Lives);
        }
    }

    public void ResetLives()
    {
        Lives = startingLives;
        UpdateLivesDisplay();
    }

    private void UpdateLivesDisplay()
    {
        if (livesText != null)
        {
            livesText.text = "Lives: " + Lives;
        }
        else
        {
            Debug.LogWarning("Lives Text is not assigned or found!");
        }
    }
}
