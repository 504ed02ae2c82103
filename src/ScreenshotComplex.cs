using UnityEngine;
using System.Collections;

/// <summary>
/// Snapshot with the panels: saves the next rendered frame as a PNG in the gallery folder, then
/// removes itself.
/// </summary>
[System.Serializable]
public class ScreenshotComplex : MonoBehaviour
{
	public virtual IEnumerator Start ()
	{
		// Pixels can only be read once the frame has been rendered.
		yield return new WaitForEndOfFrame();
		int screenShotWidth = Screen.width;
		int screenShotHeight = Screen.height;
		Texture2D screenShot = new Texture2D (screenShotWidth, screenShotHeight, TextureFormat.RGB24, false);
		screenShot.ReadPixels(new Rect(0, 0, screenShotWidth, screenShotHeight), 0, 0);
		screenShot.Apply();
		
		//保存到图库文件夹
		if ( !System.IO.Directory.Exists ("/sdcard/易容") )
			System.IO.Directory.CreateDirectory ("/sdcard/易容");
		string path = "/sdcard/易容/" + System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".png";
		System.IO.File.WriteAllBytes(path, screenShot.EncodeToPNG());
		Debug.Log(path);
		
		Destroy(screenShot);
		MyGUI.isSnapshot = false;
		Destroy(this);
	}
}
