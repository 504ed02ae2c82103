/*
 * On start, gives each named part under attire/clothes and attire/equip a MeshCollider that shares
 * its skinned mesh, and turns the renderer and collider on or off together. It then removes this
 * component, so the setup runs once.
 */
using UnityEngine;


[System.Serializable]
public class SetRoleAttire : MonoBehaviour {
	
	//初始化选择角色时用于显示的正常人角色的着装部分是否隐藏
	public virtual void  Start (){
		SetAttire("upperGarment" , true);
		SetAttire("lowerGarment" , true);
		SetAttire("onePiece" , false);   
		SetAttire("underclothes" , false);
		SetEquip("bag" , false);
		SetEquip("eyeglass" , false);
		SetEquip("hat" , false);
		SetEquip("shoes" , true);
		Destroy(this);
	}
	
	//为clothName对应部分添加MeshCollider组件，复制其Mesh，并按onOff设置显示状态
	public virtual void  SetAttire ( string clothName ,   bool onOff ){
		GameObject myAttire = null;
		// transform.Find returns null for a missing path, so every listed part must exist under
		// this object or reading .gameObject throws.
		myAttire = transform.Find("attire/clothes/"+clothName).gameObject;
		myAttire.AddComponent(typeof(MeshCollider));
		Mesh mesh = null;
		// The collider is switched off along with the renderer, so hidden parts such as onePiece
		// and underclothes here can't be hit by raycasts.
		mesh = (myAttire.GetComponent(typeof(SkinnedMeshRenderer))as SkinnedMeshRenderer).sharedMesh;
        
		(myAttire.GetComponent(typeof(MeshCollider))as MeshCollider).sharedMesh = mesh;
		(myAttire.GetComponent(typeof(SkinnedMeshRenderer))as SkinnedMeshRenderer).enabled = onOff;
		(myAttire.GetComponent(typeof(MeshCollider))as MeshCollider).enabled = onOff;
	}//SetAttire
	
	
	public virtual void  SetEquip ( string equipName ,   bool onOff ){
		GameObject myEquip = null;
        
		myEquip = transform.Find("attire/equip/"+equipName).gameObject;
		myEquip.AddComponent(typeof(MeshCollider));
        
		Mesh mesh = null;
		mesh = (myEquip.GetComponent(typeof(SkinnedMeshRenderer))as SkinnedMeshRenderer).sharedMesh;
        
		(myEquip.GetComponent(typeof(MeshCollider))as MeshCollider).sharedMesh = mesh;
		(myEquip.GetComponent(typeof(SkinnedMeshRenderer))as SkinnedMeshRenderer).enabled = onOff;
		(myEquip.GetComponent(typeof(MeshCollider))as MeshCollider).enabled = onOff;
	}//SetEquip
}//class
