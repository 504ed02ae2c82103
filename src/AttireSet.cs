/*
 * Each frame, shows or hides eight parts of the role (four clothes, four equipment items) from the
 * flags in RoleAttire. Start must run first, because it looks up each part by a fixed child path
 * under "attire/clothes" or "attire/equip". SetAttire and SetEquip do the same thing: each
 * switches both the SkinnedMeshRenderer and the MeshCollider, so a hidden part also stops taking
 * raycasts.
 */
using UnityEngine;

[System.Serializable]
public class AttireSet : MonoBehaviour
{
	GameObject upperGarment;
	GameObject lowerGarment;
	GameObject onePiece;
	GameObject underclothes;
	GameObject bag;
	GameObject eyeglass;
	GameObject hat;
	GameObject shoes;

	virtual public void Start ()
	{
		// Paths are relative to this object; if a child is missing, Find returns null and the
		// .gameObject access throws, leaving the later fields unset.
		upperGarment = transform.Find("attire/clothes/upperGarment").gameObject;
		lowerGarment = transform.Find("attire/clothes/lowerGarment").gameObject;
		onePiece = transform.Find("attire/clothes/onePiece").gameObject;
		underclothes = transform.Find("attire/clothes/underclothes").gameObject;
		bag = transform.Find("attire/equip/bag").gameObject;
		eyeglass = transform.Find("attire/equip/eyeglass").gameObject;
		hat = transform.Find("attire/equip/hat").gameObject;
		shoes = transform.Find("attire/equip/shoes").gameObject;
	}

	virtual public void Update ()
	{
		// Runs every frame whether or not a flag changed, so any other code that enables these
		// renderers is overwritten on the next frame.
		SetAttire( upperGarment, RoleAttire.upperGarmentOn );
		SetAttire( lowerGarment, RoleAttire.lowerGarmentOn );
		SetAttire( onePiece, RoleAttire.onePieceOn );
		SetAttire( underclothes, RoleAttire.underclothesOn );
		SetEquip( bag, RoleAttire.bagOn );
		SetEquip( eyeglass, RoleAttire.eyeglassOn );
		SetEquip( hat, RoleAttire.hatOn );
		SetEquip( shoes, RoleAttire.shoesOn );
	}

	/// <summary>
	/// Both components must be on the object; otherwise the as-cast gives null and the assignment
	/// throws.
	/// </summary>
	virtual public void SetAttire( GameObject clothObject, bool onOff )
	{
		(clothObject.GetComponent(typeof(SkinnedMeshRenderer)) as SkinnedMeshRenderer).enabled = onOff;
		(clothObject.GetComponent(typeof(MeshCollider)) as MeshCollider).enabled = onOff;
	}
	
	virtual public void SetEquip( GameObject equipObject, bool onOff )
	{
		(equipObject.GetComponent(typeof(SkinnedMeshRenderer)) as SkinnedMeshRenderer).enabled = onOff;
		(equipObject.GetComponent(typeof(MeshCollider)) as MeshCollider).enabled = onOff;
	}
}
