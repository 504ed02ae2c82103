using UnityEngine;

/// <summary>
/// Snapshot with the panels (the prompt leaves MyGUI.isSnapshot false): saves the next rendered
/// frame as ScreenshotSimple does.
/// </summary>
[System.Serializable]
public class ScreenshotComplex : ScreenshotSimple
{
}
