using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour
{
    /// <summary>
    /// Loads build index 1 asynchronously without waiting on it.
    /// </summary>
    public void PlayButton()
    {
        SceneManager.LoadSceneAsync(1);
    }
}
