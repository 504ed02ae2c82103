using UnityEngine;

/// <summary>
/// Keeps the camera it sits on turned toward the shared target, which the caller sets right
/// after adding it.
/// </summary>
[System.Serializable]
public class ViewFocus : MonoBehaviour
{
	[System.NonSerialized]
	public static Transform target;

	public void LateUpdate ()
	{
		if (target)
			transform.LookAt (target);
	}
}
