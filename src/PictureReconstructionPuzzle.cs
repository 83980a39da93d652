/*
 * Runs a 16-tile picture puzzle. On start it collects the PuzzleTile objects under the board,
 * checks that their correct positions are 16 distinct slots from 0 to 15, binds each tile's button
 * back to SelectTile, and shuffles them. The list order of tiles is the board order:
 * ApplyTileOrder copies each list index to the tile's sibling index, and IsSolved compares each
 * index with the tile's CorrectPosition. Two taps swap two tiles and count a move. Once the order
 * matches, the tiles are locked, the full picture is shown and a fade and scene load follow.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;


public class PictureReconstructionPuzzle : MonoBehaviour
{
    [Header("Puzzle Board")]
    [SerializeField] private Transform puzzleBoard; // Parent containing the 16 tile prefab instances
    [SerializeField] private Sprite tileBack;

    [Header("Puzzle Completion")]
    [SerializeField] private GameObject completedImagePanel;
    [SerializeField] private Image completedImage;
    [SerializeField] private Sprite fullPicture;

    [Header("Optional UI")]
    [SerializeField] private TMP_Text movesText;
    [SerializeField] private GameObject FadeOut;

    /// <summary>
    /// Tiles in their current board order; index i is the slot that tile occupies.
    /// </summary>
    private List<PuzzleTile> tiles = new List<PuzzleTile>();
    /// <summary>
    /// Tile from the first tap of a pair, or null while waiting for a first tap.
    /// </summary>
    private PuzzleTile firstSelected;

    private int moves;
    /// <summary>
    /// Set once the puzzle is solved; SelectTile ignores every tap after that.
    /// </summary>
    private bool isComplete;

    private void Start()
    {
        if (completedImagePanel != null)
            completedImagePanel.SetActive(false);

        if (puzzleBoard == null || tileBack == null)
        {
            Debug.LogError("Puzzle Board or Tile Back is missing!");
            enabled = false;
            return;
        }

        SetupPuzzle();
    }

    private void SetupPuzzle()
    {
        // Get all PuzzleTile components in the puzzle board
        tiles.AddRange(
            puzzleBoard.GetComponentsInChildren<PuzzleTile>(true));

        // Sort by hierarchy order so tile 0 is the first tile in the scene
        tiles.Sort((a, b) =>
            a.transform.GetSiblingIndex().CompareTo(
            b.transform.GetSiblingIndex()));

        // Tiles are collected with includeInactive set to true, so inactive tiles under the board
        // count toward the 16.
        if (tiles.Count != 16)
        {
            Debug.LogError("Puzzle needs exactly 16 tile prefab instances!");
            enabled = false;
            return;
        }

        // IsConfigured keeps CorrectPosition within 0 to 15, so it can index this array; with 16
        // tiles and no repeats, every slot is claimed exactly once.
        bool[] usedPositions = new bool[16];

        foreach (PuzzleTile tile in tiles)
        {
            if (!tile.IsConfigured())
            {
                Debug.LogError("A tile is missing its Image, Button, Front Sprite, or correct position!");
                enabled = false;
                return;
            }

            if (usedPositions[tile.CorrectPosition])
            {
                Debug.LogError("Two tiles have the same correct position!");
                enabled = false;
                return;
            }

            usedPositions[tile.CorrectPosition] = true;

            // Initialize shows the back sprite and routes the tile's clicks to SelectTile.
            tile.Initialize(this, tileBack);
        }

        ShuffleTiles();
        UpdateMoves();
    }

    private void ShuffleTiles()
    {
        // Fisher-Yates shuffle: integer Random.Range excludes its maximum, so i + 1 lets a tile
        // stay where it is; for i = 15 the swap partner is any index from 0 to 15.
        for (int i = tiles.Count - 1; i > 0; i--)
        {
            int randomIndex = Random.Range(0, i + 1);

            PuzzleTile temp = tiles[i];
            tiles[i] = tiles[randomIndex];
            tiles[randomIndex] = temp;
        }

        // Prevent the puzzle from starting already solved
        if (IsSolved())
        {
            // In a solved order these two tiles have correct positions 0 and 1, so swapping them
            // leaves both out of place.
            PuzzleTile temp = tiles[0];
            tiles[0] = tiles[1];
            tiles[1] = temp;
        }

        ApplyTileOrder();
    }

    private void ApplyTileOrder()
    {
        // Sibling order sets the on-screen layout, so moving each tile to its list index makes the
        // board match the list.
        for (int i = 0; i < tiles.Count; i++)
            tiles[i].transform.SetSiblingIndex(i);
    }

    public void SelectTile(PuzzleTile selectedTile)
    {
        if (isComplete)
            return;

        if (firstSelected == null)
        {
            firstSelected = selectedTile;
            firstSelected.Reveal();
            return;
        }

        // Tapping the already selected tile again leaves it selected and counts no move.
        if (firstSelected == selectedTile)
            return;

        selectedTile.Reveal();

        // For example, with the pair at indexes 3 and 7, the tiles trade list slots and
        // ApplyTileOrder then moves both on screen.
        int firstIndex = tiles.IndexOf(firstSelected);
        int secondIndex = tiles.IndexOf(selectedTile);

        PuzzleTile temp = tiles[firstIndex];
        tiles[firstIndex] = tiles[secondIndex];
        tiles[secondIndex] = temp;

        ApplyTileOrder();

        moves++;
        UpdateMoves();

        firstSelected = null;

        if (IsSolved())
            PuzzleComplete();
    }

    private bool IsSolved()
    {
        for (int i = 0; i < tiles.Count; i++)
        {
            // A tile whose CorrectPosition is 5 must sit at index 5.
            if (tiles[i].CorrectPosition != i)
                return false;
        }

        return true;
    }

    private void UpdateMoves()
    {
        if (movesText != null)
            movesText.text = "Moves: " + moves;
    }

    private void PuzzleComplete()
    {
        isComplete = true;

        Debug.Log("Picture Puzzle Completed!");

        foreach (PuzzleTile tile in tiles)
        {
            // Locking every button stops further taps from reaching SelectTile.
            tile.SetInteractable(false);
        }

        StartCoroutine(EventPuzzleComplete());

        if (completedImage != null && fullPicture != null)
            completedImage.sprite = fullPicture;

        if (completedImagePanel != null)
            completedImagePanel.SetActive(true);
    }

    /// <summary>
    /// Scene 7 loads two seconds after the fade screen, if one is assigned, is switched on.
    /// </summary>
    IEnumerator EventPuzzleComplete()
    {
        if (FadeOut != null)
            FadeOut.SetActive(true);
        yield return new WaitForSeconds(2f);
        // Loads by build index, so the order of scenes in the build settings decides which scene
        // this is.
        UnityEngine.SceneManagement.SceneManager.LoadScene(7);

    }
}
