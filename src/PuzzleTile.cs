/*
 * One picture-puzzle tile: it holds its front sprite and target slot, shows a back sprite until
 * revealed, and forwards button clicks to the puzzle manager that initialized it.
 */
using UnityEngine;
using UnityEngine.UI;

public class PuzzleTile : MonoBehaviour
{
    [Header("Tile Image")]
    [SerializeField] private Image displayImage;
    [SerializeField] private Button tileButton;

    [Header("Individual Tile Settings")]
    public Sprite frontSprite;
    public int correctPosition;

    private Sprite backSprite;
    private PictureReconstructionPuzzle puzzleManager;

    public int CorrectPosition => correctPosition;

    public bool IsConfigured()
    {
        // The 0 to 15 range lets the manager use CorrectPosition as an index into its 16 slots.
        return displayImage != null &&
               tileButton != null &&
               frontSprite != null &&
               correctPosition >= 0 &&
               correctPosition < 16;
    }

    public void Initialize(PictureReconstructionPuzzle manager, Sprite tileBack)
    {
        puzzleManager = manager;
        backSprite = tileBack;

        displayImage.sprite = backSprite;

        tileButton.interactable = true;
        // Clearing listeners first keeps a repeated Initialize from adding HandleClick twice.
        tileButton.onClick.RemoveAllListeners();
        tileButton.onClick.AddListener(HandleClick);
    }

    private void HandleClick()
    {
        // Clicks before Initialize have no manager and are ignored.
        if (puzzleManager != null)
            puzzleManager.SelectTile(this);
    }

    public void Reveal()
    {
        displayImage.sprite = frontSprite;
    }

    public void Hide()
    {
        displayImage.sprite = backSprite;
    }

    public void SetInteractable(bool state)
    {
        tileButton.interactable = state;
    }
}
