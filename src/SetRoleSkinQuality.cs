/*
 * At startup, sets the skinned renderers of the clothing parts, shoes, head and body under this
 * object to blend up to four bones per vertex. It then destroys itself so that nothing runs
 * afterwards.
 */
using UnityEngine;

[System.Serializable]
public class SetRoleSkinQuality : MonoBehaviour {
	
	//设置Mesh的蒙皮质量为4个骨骼
	public virtual void  Start (){
		(transform.Find("attire/clothes/lowerGarment").gameObject.GetComponent(typeof(SkinnedMeshRenderer))as SkinnedMeshRenderer).quality = SkinQuality.Bone4;
		(transform.Find("attire/clothes/upperGarment").gameObject.GetComponent(typeof(SkinnedMeshRenderer))as SkinnedMeshRenderer).quality = SkinQuality.Bone4;
		(transform.Find("attire/clothes/onePiece").gameObject.GetComponent(typeof(SkinnedMeshRenderer))as SkinnedMeshRenderer).quality = SkinQuality.Bone4;
		(transform.Find("attire/clothes/underclothes").gameObject.GetComponent(typeof(SkinnedMeshRenderer))as SkinnedMeshRenderer).quality = SkinQuality.Bone4;
	    (transform.Find("attire/equip/shoes").gameObject.GetComponent(typeof(SkinnedMeshRenderer))as SkinnedMeshRenderer).quality = SkinQuality.Bone4;
		
		(transform.Find("head").gameObject.GetComponent(typeof(SkinnedMeshRenderer))as SkinnedMeshRenderer).quality = SkinQuality.Bone4;
		(transform.Find("body").gameObject.GetComponent(typeof(SkinnedMeshRenderer))as SkinnedMeshRenderer).quality = SkinQuality.Bone4;
		// Destroying only this component leaves the quality settings in place on the renderers.
		Destroy(this);
	}
}
