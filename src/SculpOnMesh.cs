/*
 * Sculpts the character's head, hair and body meshes by mouse or touch. Start loads the icons,
 * adds a bind-pose clip, gives each part a disabled MeshCollider and, when headIndex is 0, copies
 * the head and hair meshes into the static meshOfOriginals. OnGUI sets sculpMaskArea, the
 * pull/push/move mode, and radius and offset from PaintOnMesh. Update reads these to raycast,
 * record an action in SculpActions, call DeformMesh and write the mesh back to the
 * SkinnedMeshRenderer. ApplyMeshCollider copies the last edited mesh into its collider when the
 * pointer is released or another object is hit.
 */
using UnityEngine;

[System.Serializable()]
public class SculpOnMesh : MonoBehaviour
{
	/// <summary>
	/// Brush radius in the mesh's local units; OnGUI overwrites it from graverWidth.
	/// </summary>
	public float radius = 0.05f;
    /// <summary>
    /// Signed strength per second: positive pulls, negative pushes.
    /// </summary>
    public float offset = 0.01f;

	/// <summary>
	/// MeshFilter edited most recently whose collider has not yet been given the edited mesh.
	/// </summary>
	private MeshFilter unappliedMesh;

    /// <summary>
    /// Chooses the curve used in DeformMesh's second pass.
    /// </summary>
    public FallOff fallOff = FallOff.Gauss;

    Texture2D brushOption;
    Texture2D pull, pullHover, push, pushHover, move, moveHover, clear, undo, redo;
    /// <summary>
    /// Stays an empty Rect until OnGUI first runs, so Update treats the pointer as outside until
    /// then.
    /// </summary>
    Rect sculpMaskArea;
    public GUISkin defaultGUIskin;

	//方法的选择变量
	public bool isPull = true;
	public bool isPush = false;
	public bool isMove = false;
	
	[System.NonSerialized]
	public static bool colliderDeformRealtime;
	
    Mesh meshOfOriginal;
    /// <summary>
    /// Holds the copies of the original meshes, with head and hair first when headIndex is 0, and
    /// grows with each object Update first gives a MeshFilter.
    /// </summary>
    [System.NonSerialized]
    public static UnityScript.Lang.Array meshOfOriginals;
    [System.NonSerialized]
    public static int headIndex = 0;
    
    public void Start()
    {
    	brushOption = (Texture2D)Resources.Load("GUIimages/icons/common/paint/sculpOption");
    	pull = (Texture2D)Resources.Load("GUIimages/icons/common/paint/pull");
    	pullHover = (Texture2D)Resources.Load("GUIimages/icons/common/paint/pullHover");
    	push = (Texture2D)Resources.Load("GUIimages/icons/common/paint/push");
    	pushHover = (Texture2D)Resources.Load("GUIimages/icons/common/paint/pushHover");
    	move = (Texture2D)Resources.Load("GUIimages/icons/common/paint/move");
    	moveHover = (Texture2D)Resources.Load("GUIimages/icons/common/paint/moveHover");
    	clear = (Texture2D)Resources.Load("GUIimages/icons/common/paint/clear");
    	undo = (Texture2D)Resources.Load("GUIimages/icons/common/paint/undo");
    	redo = (Texture2D)Resources.Load("GUIimages/icons/common/paint/redo");
    	
    	defaultGUIskin = (GUISkin)Resources.Load("GUIskins/default");
    	
		// Only the names "boy" and "girl" add a clip; any other name adds nothing.
		if (PlayerSet.loadRoleName == "boy")
		{
			GameObject boy;
			boy = GameObject.Find("boy");
			boy.animation.AddClip(((AnimationClip)Resources.Load("Animations/poser/ofMale/boyBindPoser")), "boyBindPoser");
		}
		if (PlayerSet.loadRoleName == "girl")
		{
			GameObject girl;
			girl = GameObject.Find("girl");
			girl.animation.AddClip(((AnimationClip)Resources.Load("Animations/poser/ofFemale/girlBindPoser")), "girlBindPoser");
		}
			
    	// All three parts start with disabled colliders, and Physics.Raycast ignores disabled
    	// colliders.
    	AddCollider("head",false);
    	AddCollider("hair",false);
    	AddCollider("body",false);
    	
    	meshOfOriginals = new UnityScript.Lang.Array();
    	if (headIndex==0)
    	{
	        Mesh headMeshOfOriginal;
	         headMeshOfOriginal = ((Mesh)(Object.Instantiate(((SkinnedMeshRenderer)GameObject.Find("head").GetComponent(typeof(SkinnedMeshRenderer))).sharedMesh)));
	    	// "(Clone)" is stripped and a 0 is appended, so "X(Clone)" becomes "X0".
	    	headMeshOfOriginal.name = headMeshOfOriginal.name.Replace("(Clone)",string.Empty)+0;
	        meshOfOriginals.Push(headMeshOfOriginal);
	        
	        Mesh hairMeshOfOriginal;
	        hairMeshOfOriginal = ((Mesh)(Object.Instantiate(((SkinnedMeshRenderer)GameObject.Find("hair").GetComponent(typeof(SkinnedMeshRenderer))).sharedMesh)));
	        hairMeshOfOriginal.name = hairMeshOfOriginal.name.Replace("(Clone)",string.Empty)+0;
	        meshOfOriginals.Push(hairMeshOfOriginal);
    	}
    }

    /// <summary>
    /// Falls from 1 at the centre to 0 at the radius; for example, distance 0.025 with radius 0.05
    /// gives 0.5.
    /// </summary>
    public static float LinearFalloff(float distance , float inRadius ){
      return  Mathf.Clamp01(1.0f - distance/inRadius);
    }

    /// <summary>
    /// Gives about 0.943 at the centre and about 0.0026 at the radius, so the effect stays strong
    /// and then drops off quickly near the edge.
    /// </summary>
    public static float GaussFalloff(float distance , float inRadius ){
      return  Mathf.Clamp01( Mathf.Pow(360.0f, -Mathf.Pow(distance / inRadius, 2.5f ) - 0.01f ) );
    }

    /// <summary>
    /// Not clamped, but DeformMesh only calls it within the radius, so it stays between 0 and 1;
    /// for example, half the radius gives 0.75.
    /// </summary>
    public float NeedleFalloff( float dist, float inRadius ){
      return -(dist*dist)/(inRadius*inRadius)+1.0f;
    }

	//雕塑/刀雕改变模型
    public void DeformMesh(Mesh mesh, Vector3 position, float power, float inRadius)
    {    	
        // The first pass sums the normals of the vertices within the radius, weighted by linear
        // falloff whatever fallOff is set to. The second pass moves those same vertices along that
        // one averaged direction, so the surface moves as one piece rather than each vertex
        // following its own normal.
        Vector3[] vertices = mesh.vertices;
        Vector3[] normals = mesh.normals;
        // Squared distances are compared, so a square root is taken only for vertices inside the
        // radius.
        float sqrRadius = inRadius * inRadius;
        Vector3 realNormal = Vector3.zero;
			
        for (int i = 0; i < vertices.Length; i++)
        {
        	float sqrMagnitude = (vertices[i] - position).sqrMagnitude;

            if (sqrMagnitude > sqrRadius)
                continue;
                
            float distance = Mathf.Sqrt(sqrMagnitude);
            float falloff = LinearFalloff(distance , inRadius);
            realNormal += falloff * normals[i];
        }

       // If no vertex is in range the sum stays zero, but then the second pass moves nothing
       // either.
       realNormal = realNormal.normalized;
 
      for (int i = 0; i < vertices.Length; i++)  
      {
		   	float sqrMagnitude = (vertices[i] - position).sqrMagnitude;

            if (sqrMagnitude > sqrRadius)
                continue;                    
                
                float distance = Mathf.Sqrt(sqrMagnitude);
                float falloff;
                
				switch (fallOff)
          		{
					case FallOff.Gauss:
						falloff = GaussFalloff(distance , inRadius);
					break;	

					case FallOff.Needle:
						falloff = NeedleFalloff(distance , inRadius);
					break;

					// Linear and any other value both fall through to the linear curve.
					default:
						falloff = LinearFalloff(distance , inRadius); //linear
					break;
				}      		
        		
        		//尝试修改顶点移动方式，以满足移动功能	
        		if(isMove)
        		{
					// In move mode, vertices shift only while the first touch is moving, by its
					// screen delta turned through viewCamera's orientation; otherwise they stay
					// put.
					if(Input.touchCount>0)
        			if(Input.GetTouch(0).phase==TouchPhase.Moved)
						vertices[i] += GameObject.Find("viewCamera").transform.TransformDirection(Input.GetTouch(0).deltaPosition.x*falloff*power,Input.GetTouch(0).deltaPosition.y*falloff*power,0);					
        		}else
					vertices[i] += realNormal * falloff * power; 		
      }
        // Only the bounds are recalculated here; the normals keep their old values.
        mesh.vertices = vertices;
        mesh.RecalculateBounds();
    }

	//雕塑/刀雕改变模型
    public void Update()
    {
    	// MyGUI.isHitOn is false whenever the pointer is outside the mask or nothing is hit.
    	if (!sculpMaskArea.Contains(Input.mousePosition))
			MyGUI.isHitOn = false;
		else
		{
			// A first touch outside the mask cancels the frame even when the mouse position is
			// inside it.
			if (Input.touchCount>0)
				if (!sculpMaskArea.Contains(Input.GetTouch(0).position))
				{
					MyGUI.isHitOn = false;
					return;
				}
			// Releasing the button flushes the pending mesh into its collider.
			if (!Input.GetMouseButton(0)) 
			{
            	ApplyMeshCollider();
				return;
			}

			RaycastHit mouseHit = new RaycastHit();
			Ray mouseRay = camera.ScreenPointToRay(Input.mousePosition);
			
	        //射线拾取被指示物体，通知系统点击到自定义的颜色区域
	        if (Physics.Raycast(mouseRay , out mouseHit)) 
	        {
	        	MyGUI.isHitOn = true;
	        	
	        	//如果射线拾取到的物体没有meshfilter(要修改mesh,必须要有meshfilter组件)
	        	if (ViewRole.isSculp)
				if(!mouseHit.collider.GetComponent(typeof(MeshFilter)))
				{
					//没有就添加自定义的meshfilter组件
					mouseHit.collider.transform.gameObject.AddComponent(typeof(MeshFilter));
					//赋值模型数据
					((MeshFilter)mouseHit.collider.GetComponent(typeof(MeshFilter))).mesh = ((MeshCollider)mouseHit.collider.GetComponent(typeof(MeshCollider))).mesh;
	        		// The copy is taken only the first time an object gets a MeshFilter, so it
	        		// holds the mesh from before any sculpting on it.
	        		meshOfOriginal = ((Mesh)(Object.Instantiate(((MeshFilter)mouseHit.collider.GetComponent(typeof(MeshFilter))).mesh)));
	    			meshOfOriginal.name = meshOfOriginal.name.Replace("(Clone)",string.Empty); 
			        meshOfOriginals.Push(meshOfOriginal);
				} 
				//有则赋值模型数据（射线拾取到的物体，有MeshCollider组件(刀雕的SkinnedMeshRenderer会生成，用于拾取点)，刀雕只修改其碰撞体的数据，雕塑会将数据赋值到MeshFilter上和SkinnedMeshRenderer
				else
				{
					((MeshFilter)mouseHit.collider.GetComponent(typeof(MeshFilter))).mesh = ((MeshCollider)mouseHit.collider.GetComponent(typeof(MeshCollider))).mesh = ((SkinnedMeshRenderer)mouseHit.collider.GetComponent(typeof(SkinnedMeshRenderer))).sharedMesh;					
				}

        	  // Re-read after the branches above, because either branch may have just changed it.
        	  MeshFilter mf = (MeshFilter)mouseHit.collider.GetComponent(typeof(MeshFilter));

	          // Deforms only in sculpt mode, with the palette closed and paint mode off.
	          if (!MyGUI.isPalletOn && !ViewRole.isPaint && ViewRole.isSculp && mf) 
	          {
	          	//添加变形动作
				SculpActions.AddAction(mouseHit.transform.gameObject);
	            // When the stroke moves to a different object, the previous object's collider is
	            // updated first, so at most one mesh is pending at a time.
	            if (mf != unappliedMesh) 
	            {
	            	//如果上次操作改变的模型不是本次要改变的模型，将上次改变的模型拷贝到刀雕GameObject的MeshCollider组件上(刀雕修改的SkinnedMeshRenderer.sharedMesh是克隆的Mesh，Mesh克隆后无碰撞体，需要                                      
					//手动赋值,雕塑的Mesh上有MeshCollider组件不会影响视图效果),工作完毕后，变量设为当前按到的模型
	                ApplyMeshCollider();
	                unappliedMesh = mf;
	            }            
	
				Vector3 pos = mf.transform.InverseTransformPoint(mouseHit.point);
	            // The power scales with frame time; for example, an offset of 0.01 at 60 fps moves
	            // a vertex at falloff 1 by about 0.00017 per frame.
	            DeformMesh(mf.mesh, pos,offset * Time.deltaTime ,radius); 
	            //刀雕，改变的是MeshFilter.mesh，赋给SkinnedMeshRenderer.sharedMesh，SkinnedMeshRenderer.sharedMesh会克隆Mesh,实现改变视图效果
				((SkinnedMeshRenderer)mouseHit.collider.GetComponent(typeof(SkinnedMeshRenderer))).sharedMesh = mf.mesh;
	           	
	           	//通常刀雕只改变MeshCollider.mesh数据，使用ApplyMeshCollider清空MeshCollider，可以提高效率，但是数据大的模型，需要用ApplyMeshCollider来静态赋值MeshCollider
	           	if (colliderDeformRealtime) 
	           	{
	                ((MeshCollider)mouseHit.collider.GetComponent(typeof(MeshCollider))).enabled = false;
	                ((MeshCollider)mouseHit.collider.GetComponent(typeof(MeshCollider))).enabled = true;
	            }
	          }	
          }
	        else
	        	MyGUI.isHitOn = false;
		}
  	}	

	//将上次改变的模型拷贝到刀雕GameObject的MeshCollider组件上，刀雕只会改变SkinnedMeshRenderer.sharedMesh，不会改变身体碰撞体mesh
    public void ApplyMeshCollider()
    {
       // Does nothing besides clearing the field when no mesh is pending or the object has no
       // MeshCollider.
       if (unappliedMesh && unappliedMesh.GetComponent(typeof(MeshCollider)))
			((MeshCollider)unappliedMesh.GetComponent(typeof(MeshCollider))).mesh = unappliedMesh.mesh; 
        unappliedMesh = null;
    }

    /// <summary>
    /// Runs every GUI pass and rebuilds sculpMaskArea each time, so the mask follows the menu state
    /// and scaling.
    /// </summary>
    public void OnGUI()
    {
    	MyGUISkin.SetGUISkin();
    	MyGUI.ScaleGUI((int)MyGUI.screenWidth,(int)MyGUI.screenHeight);
		if (!MyGUI.isSnapshot)
		{
	    	Rect controllerArea = new Rect();
	    	if (MyGUI.showMenu)
	    	{
		    	// The button column is seven rows high, each row one icon plus 10 pixels; for
		    	// example, 64-pixel icons give 518.
		    	controllerArea = new Rect(20,
		    		MyGUI.mainMenuBarHeight+brushOption.height*2+20*2,
		    		brushOption.width+1,
					brushOption.height*7+10*7);
		        // The mask leaves a 105-unit margin on both sides and starts below the GUI group,
		        // scaled by MyGUI's rates.
		        sculpMaskArea = new Rect(105*MyGUI.scaleRateWidth,MyGUI.guiGroupHeight*MyGUI.scaleRateHeight,(MyGUI.screenWidth-105*2)*MyGUI.scaleRateWidth,(MyGUI.screenHeight-MyGUI.guiGroupHeight-MyGUI.mainMenuBarHeight)*MyGUI.scaleRateHeight);
	    	}else
	    	{
		    	controllerArea = new Rect(20,
		    		brushOption.height*3+20*3,
		    		brushOption.width+1,
					brushOption.height*7+10*7);
		    	sculpMaskArea = new Rect(105*MyGUI.scaleRateWidth,MyGUI.guiGroupHeight*MyGUI.scaleRateHeight,(MyGUI.screenWidth-105*2)*MyGUI.scaleRateWidth,(MyGUI.screenHeight-MyGUI.guiGroupHeight-15)*MyGUI.scaleRateHeight);
	    	}
	    	
	        GUILayout.BeginArea(controllerArea);
	        
			if (ViewRole.isSculp)
			{
				if (GUILayout.Button(brushOption, defaultGUIskin.GetStyle("CircleButton")))
				{
		            GetComponent<PaintOnMesh>().showWindow = true;
		            GetComponent<PaintOnMesh>().toolbarInt = 1;
		            MyGUI.isPalletOn = true;
				}
				
				GUILayout.Space(10);
				// The three mode buttons behave as a radio group. Clicking an inactive mode
				// selects only that one, and clicking the active mode keeps it while the other two
				// are off.
				if (GUILayout.Button(isPull?pullHover:pull, defaultGUIskin.GetStyle("CircleButton")))
				{
					if(isPull)
					{
						if(!isPush&&!isMove)
							isPull = true;
						else
							isPull = false;
					}else
					{
						isPull = true;
						isPush = false;
						isMove = false;
					}
				}
				
				GUILayout.Space(10);
				if (GUILayout.Button(isPush?pushHover:push, defaultGUIskin.GetStyle("CircleButton")))
				{
					if(isPush)
					{
						if(!isPull&&!isMove)
							isPush = true;
						else
							isPush = false;
					}else
					{
						isPush = true;
						isPull = false;
						isMove = false;
					}
				}
				
				GUILayout.Space(10);
				if (GUILayout.Button(isMove?moveHover:move, defaultGUIskin.GetStyle("CircleButton")))
				{
					if(isMove)
					{
						if(!isPull&&!isPush)
							isMove = true;
						else
							isMove = false;
					}else
					{
						isMove = true;
						isPull = false;
						isPush = false;
					}
				}
																		
				// Brush values are copied from PaintOnMesh on every GUI pass, so its sliders take
				// effect at once.
				radius = GetComponent<PaintOnMesh>().graverWidth;
				if(isPull) offset = GetComponent<PaintOnMesh>().graverHardness;
				if(isPush) offset = -GetComponent<PaintOnMesh>().graverHardness;
				// Move uses a tenth of the hardness, because its power multiplies a touch delta in
				// pixels rather than moving along the normal.
				if(isMove) offset = GetComponent<PaintOnMesh>().graverHardness/10;
				
				GUILayout.Space(10);
				// Each of the three action buttons is disabled when SculpActions reports that its
				// action is unavailable.
				GUI.enabled = SculpActions.clearEnabled;
				if (GUILayout.Button(clear, defaultGUIskin.GetStyle("CircleButton")))
				{
					SculpActions.Clear();
				} 
				
				GUILayout.Space(10);
				GUI.enabled = SculpActions.sculpUndoEnabled;
				if (GUILayout.Button(undo, defaultGUIskin.GetStyle("CircleButton")))
				{
					SculpActions.UndoCurrentAction();
				}
				
				GUILayout.Space(10);
				GUI.enabled = SculpActions.sculpRedoEnabled;
				if (GUILayout.Button(redo, defaultGUIskin.GetStyle("CircleButton")))
				{
					SculpActions.RedoCurrentAction();
				}
			}
	        
	        GUILayout.EndArea();
		}
    }
	
	//为模型添加碰撞体，刀雕鼠标位置检测碰撞体，通知系统点击到自定义的颜色区域
    public void AddCollider(string objectName,bool onOff)
    {
		// The object must exist and have a SkinnedMeshRenderer, because both results are used
		// without a null check.
		var obj  =null as GameObject;
		obj = GameObject.Find(objectName);
		
		if (!obj.GetComponent(typeof(MeshCollider)))
			obj.AddComponent(typeof(MeshCollider));
			
		var mesh = null as Mesh;
		// The collider shares the renderer's mesh instance rather than a copy.
		mesh = ((SkinnedMeshRenderer)obj.GetComponent(typeof(SkinnedMeshRenderer))).sharedMesh;
		((MeshCollider)obj.GetComponent(typeof(MeshCollider))).sharedMesh = mesh;
		((MeshCollider)obj.GetComponent(typeof(MeshCollider))).enabled = onOff;						
    }
}

public enum Samples  {  None=0 ,  Samples2=1 ,  Samples4=2 ,  Samples8=3 ,  Samples16=4 ,  Samples32=5 ,  RotatedDisc=6  }
public enum Tool {  Brush=0 ,  Eraser=1  }
public enum Tools  {  Brush=0 ,  Graver=1 ,  Right=2 ,  Close=3  }
/// <summary>
/// Gauss is 0, and Gauss is also the default on SculpOnMesh.
/// </summary>
public enum FallOff  {  Gauss=0 ,  Linear=1 ,  Needle=2  }
