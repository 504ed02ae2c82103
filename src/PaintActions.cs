using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// We use this custom serializable class as a custom datatype.
/// This datatype holds the information of the objecttoPaint and the copy of the texture on the original state.
/// </summary>
[Serializable]
public class PaintAction
{
    public GameObject objectToPaint;
    public Texture2D textureToPaint;
    public Texture2D textureOfOriginal;

    public PaintAction(GameObject hitObject)
    {
        objectToPaint = hitObject;
        // Instantiate makes a separate copy, so later strokes on the live texture leave this
        // snapshot unchanged.
        textureToPaint = (Texture2D) Object.Instantiate(objectToPaint.renderer.material.mainTexture);
        // Instantiate appends "(Clone)" to the name; stripping it keeps the copy's name equal to
        // the source texture's.
        textureToPaint.name = textureToPaint.name.Replace("(Clone)", string.Empty);
        // Originals are matched by texture name against the object name; with no match
        // textureOfOriginal stays null, and with several matches the last one wins.
        foreach (Texture2D t in PaintOnMesh.textureOfOriginals)
        {
            if (t.name == objectToPaint.name)
            {
                textureOfOriginal = t;
            }
        }
    }

    /// <summary>
    /// Undoes or redoes the step: the shown texture and the one kept here change places.
    /// </summary>
    public void SwapWithShown()
    {
        Texture shown = objectToPaint.renderer.material.mainTexture;
        objectToPaint.renderer.material.mainTexture = textureToPaint;
        textureToPaint = (Texture2D)shown;
    }

    /// <summary>
    /// Releases the kept texture of a step that leaves the history, unless it is the original
    /// that Clear put back.
    /// </summary>
    public void Release()
    {
        if (textureToPaint != textureOfOriginal)
            Object.Destroy(textureToPaint);
    }
}

/// <summary>
/// This class holds the logic for the undo function.
/// </summary>
[Serializable]
public class PaintActions : MonoBehaviour
{
    //these variables are static due to other classes require them to keep track the undo and the Clear logic
    [NonSerialized]
    public static bool clearEnabled;

    [NonSerialized]
    public static bool paintUndoEnabled;

    [NonSerialized]
    public static bool paintRedoEnabled;

    //List contains a certain amount of PaintActions.
    [NonSerialized]
    public static List<PaintAction> undoContainer = new List<PaintAction>();

    [NonSerialized]
    public static List<PaintAction> redoContainer = new List<PaintAction>();

    [NonSerialized]
    public static PaintAction currentUndoAction;

    [NonSerialized]
    public static PaintAction currentRedoAction;

    /// <summary>
    /// The function adds a PaintAction custom datatype within a list.
    /// PaintAction holds information for the textureToPaint and objectToPaint.
    /// </summary>
    /// <param name="obj"></param>
    public static void AddAction(GameObject obj)
    {
        var hitAction = new PaintAction(obj);
        undoContainer.Add(hitAction);
        // A new stroke discards the undone ones, so redo cannot bring them back over it.
        foreach (PaintAction undone in redoContainer)
            undone.Release();
        redoContainer.Clear();
        currentRedoAction = null;
        paintRedoEnabled = false;
        //enable Clear and Paintundo
        clearEnabled = true;
        paintUndoEnabled = true;

        //If the container exceeds 10 items the function Removes the oldest item from the list.
        if (undoContainer.Count > 10)
        {
            // Dropping the oldest entry also drops that object's original from what Clear can
            // restore. Its snapshot is released.
            undoContainer[0].Release();
            undoContainer.RemoveAt(0);
        }
        currentUndoAction = hitAction;
    }

    /// <summary>
    /// Reset all Objects to default
    /// </summary>
    public static void Clear()
    {
        if (undoContainer.Count > 0)
        {
            // Only objects with an entry in undoContainer are reset; actions sitting in
            // redoContainer are not.
            for (int i = 0; i < undoContainer.Count; i++)
                undoContainer[i].objectToPaint.renderer.material.mainTexture =
                    undoContainer[i].textureOfOriginal;
        }
        // Both lists are kept, so undo and redo stay available after Clear.
        clearEnabled = false;
    }

    /// <summary>
    /// Logic for the undo button
    /// Moves the current undo PaintAction to the redo List 
    /// </summary>
    public static void UndoCurrentAction()
    {
        if (currentUndoAction != null)
        {
            redoContainer.Add(currentUndoAction);
            clearEnabled = true;
            paintRedoEnabled = true;

            if (redoContainer.Count > 10)
            {
                redoContainer.RemoveAt(0);
            }
            currentRedoAction = currentUndoAction;
            undoContainer.Remove(currentUndoAction);
            // The step is undone by showing its own snapshot, taken before its stroke; the shown
            // texture takes the snapshot's place, so redo can show the stroke again.
            currentRedoAction.SwapWithShown();
            if (undoContainer.Count > 0)
            {
                currentUndoAction = undoContainer[undoContainer.Count - 1];
            }
            else
            {
                paintUndoEnabled = false;
                currentUndoAction = null;
            }
        }
    }

    /// <summary>
    /// Logic for the redo button
    /// Moves the current redo PaintAction back to the undo List 
    /// </summary>
    public static void RedoCurrentAction()
    {
        if (currentRedoAction != null)
        {
            undoContainer.Add(currentRedoAction);
            clearEnabled = true;
            paintUndoEnabled = true;

            if (undoContainer.Count > 10)
            {
                undoContainer.RemoveAt(0);
            }
            currentUndoAction = currentRedoAction;
            redoContainer.Remove(currentRedoAction);
            // As in undo, the redone step's texture and the shown one change places.
            currentUndoAction.SwapWithShown();
            if (redoContainer.Count > 0)
            {
                currentRedoAction = redoContainer[redoContainer.Count - 1];
            }
            else
            {
                paintRedoEnabled = false;
                currentRedoAction = null;
            }
        }
    }
}
