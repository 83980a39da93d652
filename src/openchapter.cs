/*
 * Loads the scene with whatever build index the caller passes in, synchronously.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class openchapter : MonoBehaviour
{
    public void LoadLevel(int levelIndex)
    {
        SceneManager.LoadScene(levelIndex);
    }
}
