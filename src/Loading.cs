/*
 * On start, flags tablets on Android by calling the current activity's isTablet method, then loads
 * the "selectRole" scene asynchronously. While the load runs, OnGUI draws two gesture icons with
 * help labels and a centred progress message. Start is a coroutine that stores the AsyncOperation
 * in async, and OnGUI reads that field each frame. MyGUI.isTablet is only ever set to true here,
 * never cleared.
 */
using UnityEngine;
using System.Collections;

[System.Serializable()]
public class Loading : MonoBehaviour
{
    public Texture2D oneFinger, twoFinger;
    public AsyncOperation async;

    public string help01 = "一根手指旋转视图";
    public string help02 = "两根手指缩放视图";
    public float px=0;
    public Vector2 helpSize;
    
    IEnumerator Start()
    {
		if (Application.platform == RuntimePlatform.Android) 
		{
			AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
			bool isTablet = jo.Call<bool>("isTablet");// 获取平板标记
			if (isTablet)
				MyGUI.isTablet = true;
		}
      // Both textures are drawn with their own pixel width and height, so they must load before
      // the first OnGUI.
      oneFinger = (Texture2D)Resources.Load("GUIimages/icons/common/oneFinger");
      twoFinger = (Texture2D)Resources.Load("GUIimages/icons/common/twoFinger");
      // All icons and labels share one left edge; for example, a screen 1024 wide gives px of
      // about 334.6.
      px = MyGUI.screenWidth/3.06f;
      // The load starts now, and Start keeps running only until the yield below.
      async = Application.LoadLevelAsync("selectRole");  


      yield return async;                
    }  

    public void OnGUI()
    {	
		// The font size and padding are set on the shared skin's Label style, so every label drawn
		// afterwards uses them.
		GUI.skin.GetStyle("Label").fontSize = 36;
		GUI.skin.GetStyle("Label").padding = new RectOffset(0,0,0,0);
		MyGUI.ScaleGUI((int)MyGUI.screenWidth,(int)MyGUI.screenHeight);
		// help02 is later laid out with this same measured size of help01.
		helpSize = GUI.skin.GetStyle("Label").CalcSize(new GUIContent(help01));
		GUI.DrawTexture(new Rect(px,
				MyGUI.screenHeight/6.4f,
				oneFinger.width,
				oneFinger.height), oneFinger);
		GUI.Label(new Rect(px,
		MyGUI.screenHeight/3.79f,
		helpSize.x,helpSize.y),help01);

		// async stays null until Start has assigned it, so the message is skipped until then and
		// again once loading is done.
		if (async!=null&&!async.isDone)
		{
			string percent = (async.progress*100).ToString();
	      	// Only the first two characters of the percentage are kept; for example, progress 0.45
	      	// gives "45".
	      	string message = ("请稍候\n正在加载中\n当前进度："+percent.Substring(0,Mathf.Min(2,percent.Length))+"%");
			Vector2 messageSize = GUI.skin.GetStyle("Label").CalcSize(new GUIContent(message));
	      	GUI.Label(new Rect((MyGUI.screenWidth-messageSize.x)/2,
	      	(MyGUI.screenHeight-messageSize.y)/2,
	      	messageSize.x,
	      	messageSize.y),
	      	message);
		}
        GUI.DrawTexture(new Rect(px,
        		MyGUI.screenHeight-MyGUI.screenHeight/3.42f,
        		twoFinger.width,
				twoFinger.height), twoFinger);
        GUI.Label(new Rect(px,
                MyGUI.screenHeight-MyGUI.screenHeight/5.42f,
                helpSize.x,helpSize.y),
                help02);        		
	}
}
