/*
 * When openTest is on, eases every vertex of the "head" MeshFilter toward the matching vertex of a
 * target mesh loaded from a prefab at start. Each axis moves by at most recoveryRate × deltaTime
 * per frame, and then normals and bounds are rebuilt. Vertices are matched by index, so the target
 * must have at least as many vertices as the head.
 */
using UnityEngine;

[System.Serializable()]
public class blender : MonoBehaviour {
	public bool openTest;
	public Mesh targetMesh;
	public Vector3[] targetVertices;
    public void Start(){
// The target vertices are read once here and reused every frame.
targetMesh = ((SkinnedMeshRenderer)((Transform)Resources.Load("Prefab/head/male/cartoon/FXG",typeof(Transform))).GetComponent(typeof(SkinnedMeshRenderer))).sharedMesh;

		targetVertices = targetMesh.vertices;
    }
	public void Update(){ 
	if (openTest)
	{
		var mesh = ((MeshFilter)GameObject.Find("head").GetComponent(typeof(MeshFilter))).mesh;
		Vector3[] vertices = mesh.vertices;
		Vector3[] meshVertices = new Vector3[vertices.Length];
		
		for(int i=0;i<vertices.Length;i++){
			Vector3 target = targetVertices[i];
			// With a rate of 0.1 at 60 fps, each step is about 0.0017, so a gap of 0.05 closes in
			// about half a second.
			target.x = Mathf.MoveTowards(vertices[i].x,target.x,Time.deltaTime*recoveryRate);				
			target.y = Mathf.MoveTowards(vertices[i].y,target.y,Time.deltaTime*recoveryRate);
			target.z = Mathf.MoveTowards(vertices[i].z,target.z,Time.deltaTime*recoveryRate);
			meshVertices[i] = target;
		}	
					

		mesh.vertices = meshVertices;	
		mesh.RecalculateNormals();
		mesh.RecalculateBounds();
	}
	}
	/// <summary>
	/// Maximum distance per axis per second.
	/// </summary>
	public float recoveryRate = 0.1f;

}
