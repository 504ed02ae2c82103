/*
 * Draws a column of round focus buttons for hat, eyeglass, bag and shoes while main menu state 3
 * is active. A click moves the view camera target and this object onto that part's mesh, publishes
 * its centre, name and thumbnail distance through RoleAttire statics, and turns on the colour
 * panel drawn under the buttons. The component removes itself as soon as the menu state changes.
 */
using UnityEngine;

[System.Serializable]
public class AttireFocusAccessory : MonoBehaviour {
	public Rect toolbarRect;
	public int toolbarWidth=64;
	public Texture2D focusShoes;
	public Texture2D focusBag;
	public Texture2D focusHat;
	public Texture2D focusEyeglass;
	public string focusedAttireName;
	public virtual void  Start (){
		focusShoes=(Texture2D)Resources.Load("GUIimages/icons/common/attire/focusShoes");
		focusBag=(Texture2D)Resources.Load("GUIimages/icons/common/attire/focusBag");
		focusHat=(Texture2D)Resources.Load("GUIimages/icons/common/attire/focusHat");
		focusEyeglass=(Texture2D)Resources.Load("GUIimages/icons/common/attire/focusEyeglass");
		
		}
	public virtual void  Update (){
		// Checked every frame; leaving state 3 destroys only this component, not its GameObject,
		// and clears the shared thumbnail flag so the colour panel stops showing.
		if (MainMenu.mainMenuInt != 3) {
			Destroy(this);
			RoleAttire.showThumbnail=false;
		}
	}
	public virtual void  OnGUI (){
		GUI.enabled = MyGUI.enabled;
		MyGUISkin.SetGUISkin();
		MyGUI.ScaleGUI((int)MyGUI.screenWidth,(int)MyGUI.screenHeight);
		// The column is 64 wide, 20 pixels in from the right edge and 64*10+50 = 690 tall; it
		// starts at 120 instead of 100 while the menu is shown.
		if (MyGUI.showMenu)
			toolbarRect=new Rect((MyGUI.screenWidth-toolbarWidth)-20,120,toolbarWidth,toolbarWidth*10+50);
		else
			toolbarRect=new Rect((MyGUI.screenWidth-toolbarWidth)-20,100,toolbarWidth,toolbarWidth*10+50);
			
		
		if (!(MyGUI.isSnapshot)) {
			GUILayout.BeginArea(toolbarRect);
			// Each button is clickable only when the GUI is enabled and that part is currently
			// worn.
			GUI.enabled=MyGUI.enabled && RoleAttire.hatOn;
				if (GUILayout.Button(focusHat,GUI.skin.GetStyle("CircleButton"))) 
					FocusPart("hat",3f);
				GUILayout.Space(10);				
						
			GUI.enabled=MyGUI.enabled && RoleAttire.eyeglassOn;
				if (GUILayout.Button(focusEyeglass,GUI.skin.GetStyle("CircleButton")))
					FocusPart("eyeglass",1.5f);
				GUILayout.Space(10);
						

			
			// 包
			GUI.enabled=MyGUI.enabled && RoleAttire.bagOn;	
				if (GUILayout.Button(focusBag,GUI.skin.GetStyle("CircleButton")))
					FocusPart("bag",2);
				GUILayout.Space(10);			
						
			GUI.enabled=MyGUI.enabled && RoleAttire.shoesOn;			
				if (GUILayout.Button(focusShoes,GUI.skin.GetStyle("CircleButton")))
					FocusPart("shoes",1);		
					
			// Reset so controls drawn after the toolbar are not left disabled by the last item's
			// state, yet stay disabled while the GUI is locked.
			GUI.enabled=MyGUI.enabled;		
		
						
			
			GUILayout.Space(20);
			if (RoleAttire.showThumbnail)
				AttireColor.DrawAttireColors(focusedAttireName);
			GUILayout.EndArea();
		}	
	}
	
	
	public virtual void  FocusPart (string attireName  , float  distance ){
		GameObject attireObject;
		Mesh mesh;
		
			attireObject=GameObject.Find(attireName);
			// The skinned mesh is copied onto the MeshCollider so the collider matches the part; a
			// missing object or component makes this line throw.
			mesh=((SkinnedMeshRenderer)attireObject.GetComponent(typeof(SkinnedMeshRenderer))).sharedMesh;
			((MeshCollider)attireObject.GetComponent(typeof(MeshCollider))).sharedMesh=mesh;
			focusedAttireName=attireName;
			GameObject.Find("viewCameraTarget").transform.position=mesh.bounds.center;
			// The second argument becomes this object's z position, for example 1.5 for the
			// eyeglass.
			transform.position = new Vector3 (transform.position.x,transform.position.y,distance);
			RoleAttire.viewCameraTargetPosition=mesh.bounds.center;
			RoleAttire.thumbnailCameraTargetPosition=mesh.bounds.center;
			
			RoleAttire.focusedPartName=attireName;
			// Four times the mesh height, so a mesh 0.5 units tall gives a thumbnail distance of
			// 2.
			RoleAttire.thumbnailCameraDis=mesh.bounds.size.y*4;
			// Added only when absent, so repeated clicks keep a single AttireThumbnail.
			if (!GetComponent("AttireThumbnail")) {
				gameObject.AddComponent("AttireThumbnail");
			}
						
			RoleAttire.showThumbnail=true;

	}

	public virtual void Main (){
	}
}
