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
		if ((currentUndoAction != null) && (currentUndoAction != null)) {
	       	redoContainer.Add(currentUndoAction);
	   		
	        clearEnabled = true; 
			sculpRedoEnabled = true; 
			
			if (redoContainer.Count > 5)
				redoContainer.RemoveAt(0);
			
			currentRedoAction = currentUndoAction;
			
			// The undone action moves to the redo list, and the new top of the undo list has its
			// saved vertices reapplied to the mesh.
			undoContainer.Remove(currentUndoAction);
			
			if (undoContainer.Count > 0) {
				currentUndoAction = undoContainer[undoContainer.Count-1];
				
				(currentUndoAction.objectToSculp.GetComponent(typeof(MeshFilter))as MeshFilter).mesh.vertices = currentUndoAction.vertices;
			}
			else {
				sculpUndoEnabled = false;
				currentUndoAction = null;
			}
	   }//if
	}//UndoCurrentAction
	
	
	public static void  RedoCurrentAction (){
		if ((currentRedoAction != null) && (currentRedoAction != null)) {
		    undoContainer.Add(currentRedoAction);
		
		    clearEnabled = true; 
		    sculpUndoEnabled = true; 
		
		
			// Redo also obeys the five-entry cap, so a redone action can push the oldest undo out.
			if (undoContainer.Count > 5)
				undoContainer.RemoveAt(0);
			
		    currentUndoAction = currentRedoAction;
		
		    redoContainer.Remove(currentRedoAction);
			
			// Mirrors undo: the new top of the redo list has its vertices written back to the
			// mesh.
			if (redoContainer.Count > 0) {
				currentRedoAction = redoContainer[redoContainer.Count-1];
				
				(currentRedoAction.objectToSculp.GetComponent(typeof(MeshFilter))as MeshFilter).mesh.vertices = currentRedoAction.vertices;
			}
			else {
				sculpRedoEnabled = false;
				currentRedoAction = null;
			}
		}//if
	}//RedoCurrentAction
}//class
