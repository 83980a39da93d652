using System.Collections;
using UnityEngine;
using TMPro;

/// <summary>
/// Dialogue typewriter. A script puts a line into the Textbox and raises runTextPrint; the line is
/// then revealed one character per delay, and charCount always equals the characters shown.
/// </summary>
public class TextCreator : MonoBehaviour
{
    public static bool runTextPrint;
    public static int charCount;

    [SerializeField] private TMP_Text textBox;
    [SerializeField] private float delayPerCharacter = 0.02f;

    void Update()
    {
        // A line raised while another is typing starts over from nothing.
        if (runTextPrint)
        {
            runTextPrint = false;
            StopAllCoroutines();
            charCount = 0;
            textBox.maxVisibleCharacters = 0;
            StartCoroutine(TypeLine());
        }
    }

    IEnumerator TypeLine()
    {
        // Length counts UTF-16 characters, as the scripts compare against string.Length.
        while (charCount < textBox.text.Length)
        {
            yield return new WaitForSeconds(delayPerCharacter);
            charCount++;
            textBox.maxVisibleCharacters = charCount;
        }
    }
}
