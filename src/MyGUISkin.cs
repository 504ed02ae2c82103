/*
 * Replaces the active GUI skin with the default skin loaded from Resources.
 */
using UnityEngine;

[System.Serializable]
public class MyGUISkin {
	public static void SetGUISkin(){
		GUI.skin = (GUISkin)Resources.Load("GUIskins/default");
	}
}
