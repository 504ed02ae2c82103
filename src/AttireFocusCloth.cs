/*
 * Same toolbar scheme for garments, active in main menu state 2: four buttons focus the upper
 * garment, lower garment, one-piece or underclothes. A click aims the view camera target at the
 * part's mesh centre, sets this object's depth, stores the part name, centre and thumbnail
 * distance in RoleAttire, and shows the colour panel for that part. Leaving menu state 2 destroys
 * the component and hides the thumbnail.
 */
using UnityEngine;

[System.Serializable]
public class AttireFocusCloth : MonoBehaviour {
	public Rect toolbarRect;
	public int toolbarWidth=64;
	public Texture2D focusUpper;
	public Texture2D focusLower;
	public Texture2D focusOnepiece;
	public Texture2D focusUnderclothes;
	public string focusedAttireName;
	public virtual void  Start (){
		focusUpper=(Texture2D)Resources.Load("GUIimages/icons/common/attire/focusUpperGarment");
		focusLower=(Texture2D)Resources.Load("GUIimages/icons/common/attire/focusLowerGarment");
		focusOnepiece=(Texture2D)Resources.Load("GUIimages/icons/common/attire/focusOnepiece");
		focusUnderclothes=(Texture2D)Resources.Load("GUIimages/icons/common/attire/focusUnderclothes");
		
		}
	public virtual void  Update (){
		// Only this component is destroyed; clearing showThumbnail keeps the colour panel from
		// staying visible after the switch.
		if (MainMenu.mainMenuInt != 2) {
			Destroy(this);
			RoleAttire.showThumbnail=false;
		}
	}
	public virtual void  OnGUI (){
		GUI.enabled = MyGUI.enabled;
		MyGUISkin.SetGUISkin();
		MyGUI.ScaleGUI((int)MyGUI.screenWidth,(int)MyGUI.screenHeight);
		// Right-aligned column 64 wide and 690 tall, with its top at 120 while the menu is shown,
		// otherwise at 100.
		if (MyGUI.showMenu)
			toolbarRect=new Rect((MyGUI.screenWidth-toolbarWidth)-20,120,toolbarWidth,toolbarWidth*10+50);
		else
			toolbarRect=new Rect((MyGUI.screenWidth-toolbarWidth)-20,100,toolbarWidth,toolbarWidth*10+50);
		
		// While MyGUI.isSnapshot is set the whole toolbar, colour panel included, is skipped.
		if (!(MyGUI.isSnapshot)) {
			GUILayout.BeginArea(toolbarRect);
			// 上装
				GUI.enabled=MyGUI.enabled && RoleAttire.upperGarmentOn;	
				if (GUILayout.Button(focusUpper,GUI.skin.GetStyle("CircleButton")))
					FocusPart("upperGarment",3.5f);
				GUILayout.Space(10);
						
			
			// 裤/裙
				GUI.enabled=MyGUI.enabled && RoleAttire.lowerGarmentOn;							
				if (GUILayout.Button(focusLower,GUI.skin.GetStyle("CircleButton")))
					FocusPart("lowerGarment",5);
				GUILayout.Space(10);
						
			// 裙
				GUI.enabled=MyGUI.enabled && RoleAttire.onePieceOn;							
				if (GUILayout.Button(focusOnepiece,GUI.skin.GetStyle("CircleButton")))
					FocusPart("onePiece",6);
				GUILayout.Space(10);
						
			
				GUI.enabled=MyGUI.enabled && RoleAttire.underclothesOn;							
				if (GUILayout.Button(focusUnderclothes,GUI.skin.GetStyle("CircleButton")))
					FocusPart("underclothes",3);
					
			// Restores GUI.enabled after the per-item toggles so the colour panel below stays
			// usable while the GUI is not locked.
			GUI.enabled=MyGUI.enabled;		
		
			GUILayout.Space(10);
			// The panel appears only after a part has been focused, and it uses the name stored by
			// FocusPart.
			if (RoleAttire.showThumbnail)
				AttireColor.DrawAttireColors(focusedAttireName);
			GUILayout.EndArea();
		}	
	}
	public virtual void  FocusPart (string attireName  , float  distance ){
		GameObject attireObject;
		Mesh mesh;
		
		attireObject=GameObject.Find(attireName);
		mesh=((SkinnedMeshRenderer)attireObject.GetComponent(typeof(SkinnedMeshRenderer))).sharedMesh;
		((MeshCollider)attireObject.GetComponent(typeof(MeshCollider))).sharedMesh=mesh;
		focusedAttireName=attireName;
		GameObject.Find("viewCameraTarget").transform.position=mesh.bounds.center;
		
		// Only z changes, to the distance passed in, for example 6 for the one-piece.
		transform.position = new Vector3 (transform.position.x,transform.position.y,distance);
		RoleAttire.viewCameraTargetPosition=mesh.bounds.center;
		RoleAttire.thumbnailCameraTargetPosition=mesh.bounds.center;
		
		RoleAttire.focusedPartName=attireName;
		// A garment mesh 1.2 units tall yields a thumbnail distance of 4.8.
		RoleAttire.thumbnailCameraDis=mesh.bounds.size.y*4;
		// The check prevents stacking a second AttireThumbnail on repeated clicks.
		if (!GetComponent("AttireThumbnail")) {
			gameObject.AddComponent("AttireThumbnail");
		}
		
		RoleAttire.showThumbnail=true;
	}

	public virtual void Main (){
	}
}
