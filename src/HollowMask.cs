using UnityEngine;
using UnityEngine.UI;
using SLua;

/// <summary>
/// A mask graphic with a hole cut where its target is.
/// </summary>
[CustomLuaClass]
public class HollowMask : Graphic {

	// The hole, in the mask's local space.
	public Vector2 hole_center;
	public Vector2 hole_size;

	private RectTransform target;

	public void SetTarget(RectTransform rect){
		target = rect;
		Refresh();
	}

	// Fits the hole to the target's current rectangle.
	public void Refresh(){
		Vector3 scale = rectTransform.lossyScale;
		Vector3 target_scale = target.lossyScale;
		Vector3 center = Quaternion.Inverse(rectTransform.rotation) * (target.position - rectTransform.position);
		hole_center = new Vector2(center.x / scale.x, center.y / scale.y);
		hole_size = new Vector2(target.sizeDelta.x * target_scale.x / scale.x, target.sizeDelta.y * target_scale.y / scale.y);
	}
}
