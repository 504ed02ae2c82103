/*
 * Records the vertices a mesh object has when the step is created, along with the untouched mesh
 * of matching name from SculpOnMesh.meshOfOriginals. SwapWithShown exchanges those vertices with
 * the mesh's current ones, so one call undoes the step and a second call redoes it.
 */
using UnityEngine;

[System.Serializable]
public class SculpAction  {
	
	public GameObject objectToSculp;
	
	public Vector3[] vertices;
	
	public Mesh meshOfOriginal;
	
	public SculpAction ( GameObject hitObject ){
		objectToSculp = hitObject;
		
		vertices = (objectToSculp.GetComponent(typeof(MeshFilter))as MeshFilter).mesh.vertices;
		
		if (objectToSculp.name == "head")
		{
			// The last matching mesh in the list wins, and with no match meshOfOriginal stays
			// null. Head and hair both match on their name plus headIndex, so a headIndex of 2
			// gives "head2".
			foreach(Mesh m in SculpOnMesh.meshOfOriginals) 
			{
				if (m.name == objectToSculp.name+SculpOnMesh.headIndex)
				{
					meshOfOriginal = m;
				}
			}
		}
		else if (objectToSculp.name == "hair")
		{
			foreach(Mesh m in SculpOnMesh.meshOfOriginals) 
			{
				if (m.name == objectToSculp.name+SculpOnMesh.headIndex)
				{
					meshOfOriginal = m;
				}
			}
		}
		else 
		{
			foreach(Mesh m in SculpOnMesh.meshOfOriginals) 
			{
				if (m.name == objectToSculp.name+" Instance")
				{
					meshOfOriginal = m;
				}
			}
		}
	}
	
	/// <summary>
	/// Undoes or redoes the action: the mesh's vertices and the ones kept here change places.
	/// </summary>
	public void SwapWithShown (){
		Mesh shown = (objectToSculp.GetComponent(typeof(MeshFilter))as MeshFilter).mesh;
		Vector3[] shownVertices = shown.vertices;
		shown.vertices = vertices;
		vertices = shownVertices;
	}
}
