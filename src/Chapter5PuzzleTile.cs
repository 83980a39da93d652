/*
 * Makes one UI tile draggable. The drag handlers move it under the pointer in its parent's local
 * space, and on release they pass the screen point and camera to the manager's PlaceTile, which
 * calls back into SnapToSlot, ReturnToCurrentSlot or LockTile. Initialize sets the answer and
 * current slot indexes, and a locked tile ignores every drag.
 */
using UnityEngine;
using UnityEngine.EventSystems;

[RequireComponent(typeof(CanvasGroup))]
public class Chapter5PuzzleTile : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    [Header("Puzzle Settings")]
    public Chapter5Puzzle puzzleManager;

    [HideInInspector]
    public int correctSlotIndex;

    [HideInInspector]
    public int currentSlotIndex;

    [HideInInspector]
    public bool isLocked;

    private RectTransform rectTransform;
    private RectTransform parentRect;
    private CanvasGroup canvasGroup;
    private Vector3 startingPosition;
    private Vector3 dragOffset;
    private Camera dragCamera;

    public void Initialize(Chapter5Puzzle manager, int index)
    {
        puzzleManager = manager;
        correctSlotIndex = index;
        currentSlotIndex = index;
        isLocked = false;
    }

    private void Awake()
    {
        rectTransform = GetComponent<RectTransform>();
        // Pointer positions are converted into the parent's local space, the same space that
        // localPosition uses.
        parentRect = rectTransform.parent as RectTransform;
        canvasGroup = GetComponent<CanvasGroup>();
    }

    public void SnapToSlot(RectTransform slot, int slotIndex)
    {
        rectTransform.position = slot.position;

        currentSlotIndex = slotIndex;
        // The local position is stored as the spot ReturnToCurrentSlot restores after a rejected
        // drop.
        startingPosition = rectTransform.localPosition;
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        if (isLocked)
        {
            return;
        }

        Debug.Log("Started dragging: " + gameObject.name);

        dragCamera = eventData.pressEventCamera;

        Vector2 pointerPosition;

        RectTransformUtility.ScreenPointToLocalPointInRectangle(parentRect, eventData.position, dragCamera, out pointerPosition);

        // Keeping the offset between the tile and the grab point stops the tile from jumping to
        // centre itself under the pointer.
        dragOffset = rectTransform.localPosition - (Vector3)pointerPosition;

        // Raycasts are switched off while dragging so the tile doesn't catch pointer hits meant
        // for what lies beneath it; SetAsLastSibling draws it above its siblings.
        canvasGroup.blocksRaycasts = false;

        rectTransform.SetAsLastSibling();
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (isLocked)
        {
            return;
        }

        Vector2 pointerPosition;

        RectTransformUtility.ScreenPointToLocalPointInRectangle(parentRect, eventData.position, dragCamera, out pointerPosition);

        rectTransform.localPosition = (Vector3)pointerPosition + dragOffset;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        if (isLocked)
        {
            canvasGroup.blocksRaycasts = false;
            return;
        }

        Debug.Log("Stopped dragging: " + gameObject.name);

        if (puzzleManager != null)
        {
            puzzleManager.PlaceTile(this, eventData.position, dragCamera);
        }
        else
        {
            Debug.LogError("Puzzle Manager is missing!");

            ReturnToCurrentSlot();
        }

        // Raycasts come back only if the tile stayed unlocked; a tile locked by this drop stays
        // out of pointer hits.
        canvasGroup.blocksRaycasts = !isLocked;
    }

    public void LockTile(RectTransform correctSlot)
    {
        rectTransform.position = correctSlot.position;

        isLocked = true;

        canvasGroup.blocksRaycasts = false;
    }

    public void ReturnToCurrentSlot()
    {
        rectTransform.localPosition = startingPosition;
    }
}
