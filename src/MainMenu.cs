/*
 * Top-level tab switcher. Update toggles MyGUI.showMenu on the Menu key. OnGUI draws the six-tab
 * bar while the menu is shown and, on every pass, makes sure the component for the current
 * mainMenuInt exists on this GameObject, adding focus components to viewCamera for tabs 2 and 3.
 * The tab components read the static mainMenuInt and remove themselves when it changes, as
 * Deportment and Dressing do. RecoverParameter returns static state in many classes to default
 * values, and GoBackAndClear loads the "selectRole" scene and destroys the role and camera
 * objects.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour
{
	static public int mainMenuInt;
	private string[] mainMenuStrings = {"容貌","身材","着装","配饰","仪表","设置"};
	
	
	void Update()
	{
		if (Input.GetKeyDown (KeyCode.Menu)) 
		{
			if(MyGUI.showMenu)MyGUI.showMenu=false;
			else MyGUI.showMenu=true;
		}
	}
	
	void OnGUI()
	{
		// Controls follow the global enable flag; GUI.enabled is set back to true before the
		// go-back alert, so the alert is drawn enabled.
		GUI.enabled = MyGUI.enabled;
		MyGUISkin.SetGUISkin();
		MyGUI.ScaleGUI((int)MyGUI.screenWidth, (int)MyGUI.screenHeight);
		//创建菜单
		if(MyGUI.showMenu==true)
		{
			// When the menu is hidden, mainMenuInt keeps its value, so the current tab's component
			// is still ensured below.
			mainMenuInt = GUILayout.Toolbar(mainMenuInt, mainMenuStrings,GUI.skin.GetStyle("MainMenu"),GUILayout.Width(MyGUI.screenWidth),GUILayout.Height(MyGUI.mainMenuBarHeight));
		}
			
		// The string-based checks keep at most one component of each name. This switch only adds
		// components and never removes the ones belonging to other tabs.
		switch(mainMenuInt)
		{
		case 0:
			if(GetComponent("Appearance") == null)
				gameObject.AddComponent("Appearance");
			break;
		case 1:
			if(GetComponent("Physique") == null)
				gameObject.AddComponent("Physique");
			break;
		case 2:
			if(GetComponent("Dressing") == null)
				gameObject.AddComponent("Dressing");
			if(GameObject.Find("viewCamera").GetComponent("AttireFocusCloth")==null)
				GameObject.Find("viewCamera").AddComponent("AttireFocusCloth");
			break;
		case 3:
			if(GetComponent("Accessory") == null)
				gameObject.AddComponent("Accessory");
			if(GameObject.Find("viewCamera").GetComponent("AttireFocusAccessory")==null)
				GameObject.Find("viewCamera").AddComponent("AttireFocusAccessory");
			break;
		case 4:
			if(GetComponent("Deportment") == null)
				gameObject.AddComponent("Deportment");
			break;
		case 5:
			if(GetComponent("Setting") == null)
				gameObject.AddComponent("Setting");
			break;
		}
		
		
		GUI.enabled = true;
		GoBack.GobackAlertWindow();
	}
	
	/// <summary>
	/// Returns display flags to their defaults, clears the chosen feature objects, resets style and
	/// garment indexes to -1 or 0, and clears the paint and sculpt undo and redo states. It also
	/// sets mainMenuInt to 0, so the next OnGUI adds the Appearance component, and shows the menu
	/// again.
	/// </summary>
	static public void RecoverParameter()
	{
		PlayerSet.hairOn = true;//头发方式
		PlayerSet.eyebrowOn = true;//眉毛方式
		PlayerSet.eyeflashOn = true;//睫毛方式
		PlayerSet.pupilOn = true;//眼球方式
		PlayerSet.teethOn = false;
		PlayerSet.muscleOn = true;//肌肉方式
		PlayerSet.tattooOn = false;//纹身方式
		
		RoleAttire.suitOn = true;
		RoleAttire.upperGarmentOn = true;
		RoleAttire.lowerGarmentOn = true;
		RoleAttire.onePieceOn = false;
		RoleAttire.underclothesOn = false;
		
		RoleAttire.bagOn = false;
		RoleAttire.eyeglassOn = false;
		RoleAttire.hatOn = false;
		RoleAttire.shoesOn = true;
		RoleAttire.onlineStoreSite = null;//网络商店返回电商页面
		
		PlayerSet.mouth=null;//脸部嘴巴
		PlayerSet.mustache=null;//脸部胡须
		PlayerSet.eyebrow=null;//眉毛
		PlayerSet.eyebrowDefault=null;//默认眉毛
		PlayerSet.eyeflash=null;//睫毛
		PlayerSet.pupil=null;//眼球
		
		FeatureSet.eyeflashIndex=-1;//睫毛
		FeatureSet.mouthIndex=0;//嘴巴
		FeatureSet.mustacheIndex=-1;//胡须
		FeatureSet.pupilIndex=-1;//眼球
		FeatureSet.tattooIndex=-1;//纹身
		
		mainMenuInt = 0;
		
		// PhysiquePresets.Normal() runs before physicStyleInt is set to -1.
		PhysiquePresets.Normal();
		PhysiqueStyle.physicStyleInt=-1;
		SpineAjust.spineArchWeight=0;
		SpineAjust.stoopWeight=0;
		
		EyeStyle.eyeStyleInt=0;
		NoseStyle.noseStyleInt=0;
		MouthStyle.mouthStyleInt=0;
		
		AttireReplace.skinToneInt=0;
		AttireReplace.upperGarmentIndex=-1;
		AttireReplace.lowerGarmentIndex=-1;
		AttireReplace.shoeIndex=-1;
		
		ExpressionChange.expressionStyleInt=-1;
		
		Setting.environmentColorInt=0;
		
		MyGUI.showMenu=true;//显示菜单
		
		MyGUI.isPalletOn = false;
		MyGUI.isHitOn = false;
		ViewRole.isPaint = false;
		ViewRole.isSculp = false;
		ViewRole.brushButtonActive = true;
		
		PaintActions.clearEnabled=false;
		PaintActions.paintUndoEnabled = false;
		PaintActions.paintRedoEnabled = false;//涂装操作恢复
		PaintOnMesh.historyToggleColliderDeform=false;//恢复加载涂装历史公仔资料
		
		SculpActions.clearEnabled=false;
		SculpActions.sculpUndoEnabled = false;
		SculpActions.sculpRedoEnabled = false;//神笔操作恢复
		
		
		GameObject go = GameObject.Find("Background");
		// The background material is replaced only if an object named "Background" is found.
		if(go) go.renderer.material = (Material)Resources.Load("Materials/background/default/cameraBg");
	}
	
	/// <summary>
	/// Loads the "selectRole" scene, then destroys the object named by PlayerSet.loadRoleName and
	/// the "viewCamera" object.
	/// </summary>
	static public void GoBackAndClear()
	{
		Application.LoadLevel("selectRole");
		Destroy(GameObject.Find(PlayerSet.loadRoleName));
		Destroy(GameObject.Find("viewCamera"));
	}
}
