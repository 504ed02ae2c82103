using UnityEngine;
using System.Collections.Generic;



[System.Serializable]
public class SculpActions : MonoBehaviour {
	
	[System.NonSerialized]
	public static List<SculpAction> undoContainer = new List<SculpAction>();
	
	[System.NonSerialized]
	public static List<SculpAction> redoContainer= new List<SculpAction>();
	
	//图标的激活
	[System.NonSerialized]
	public static bool clearEnabled;
	[System.NonSerialized]
	public static bool sculpUndoEnabled;
	[System.NonSerialized]
	public static bool sculpRedoEnabled;
	
	
	[System.NonSerialized]
	public static SculpAction currentUndoAction;
	[System.NonSerialized]
	public static SculpAction currentRedoAction;
	
	
	public static void  AddAction ( GameObject obj  ){
		SculpAction action = new SculpAction(obj);
		
		undoContainer.Add(action);
		
		// A new stroke discards the undone ones, so redo cannot bring them back over it.
		redoContainer.Clear();
		currentRedoAction = null;
		sculpRedoEnabled = false;
		
		clearEnabled = true;
		sculpUndoEnabled = true; 
		
		
		// Keeps at most the five newest actions; the oldest is dropped first.
		if (undoContainer.Count > 5)
			undoContainer.RemoveAt(0);
			
		currentUndoAction = action;
	}//AddAction
	
	
	public static void  Clear (){
		// Each recorded object gets its original mesh and vertices back; the undo and redo lists
		// are left intact.
		if (undoContainer.Count > 0)
		{
			for (int i = 0; i < undoContainer.Count; i++)
			{
				(undoContainer[i].objectToSculp.GetComponent(typeof(SkinnedMeshRenderer))as SkinnedMeshRenderer).sharedMesh = undoContainer[i].meshOfOriginal;
				(undoContainer[i].objectToSculp.GetComponent(typeof(MeshFilter))as MeshFilter).mesh.vertices = undoContainer[i].meshOfOriginal.vertices;
			}
		}
	    clearEnabled = false;
	}//Clear
		
	
	public static void  UndoCurrentAction (){
		if (currentUndoAction != null) {
	       	redoContainer.Add(currentUndoAction);
	   		
	        clearEnabled = true; 
			sculpRedoEnabled = true; 
			
			if (redoContainer.Count > 5)
				redoContainer.RemoveAt(0);
			
			currentRedoAction = currentUndoAction;
			
			// The undone action moves to the redo list and its saved vertices, taken before its
			// stroke, change places with the mesh's, so redo can bring the stroke back.
			undoContainer.Remove(currentUndoAction);
			
			currentRedoAction.SwapWithShown();
			
			if (undoContainer.Count > 0) {
				currentUndoAction = undoContainer[undoContainer.Count-1];
			}
			else {
				sculpUndoEnabled = false;
				currentUndoAction = null;
			}
	   }//if
	}//UndoCurrentAction
	
	
	public static void  RedoCurrentAction (){
		if (currentRedoAction != null) {
		    undoContainer.Add(currentRedoAction);
		
		    clearEnabled = true; 
		    sculpUndoEnabled = true; 
		
		
			// Redo also obeys the five-entry cap, so a redone action can push the oldest undo out.
			if (undoContainer.Count > 5)
				undoContainer.RemoveAt(0);
			
		    currentUndoAction = currentRedoAction;
		
		    redoContainer.Remove(currentRedoAction);
			
			// Mirrors undo: the redone action's vertices and the mesh's change places.
			currentUndoAction.SwapWithShown();
			
			if (redoContainer.Count > 0) {
				currentRedoAction = redoContainer[redoContainer.Count-1];
			}
			else {
				sculpRedoEnabled = false;
				currentRedoAction = null;
			}
		}//if
	}//RedoCurrentAction
}//class
