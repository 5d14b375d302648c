using UnityEngine;
using SLua;

/// <summary>
/// While IsReady, draws an arrow with this object's LineRenderer from startObject (StartPos when there is
/// none) along direction.
/// </summary>
[CustomLuaClass]
public class LineRendererScript : MonoBehaviour {

	public GameObject startObject;
	public float headWidth;
	public float headLength;
	public float bodyWidth;
	public float innerRange;
	public float outerRange;
	public float maxBodyWidth;
	public bool IsReady;
	public Vector3 StartPos;
	public Vector3 direction;

	void Update () {
		if (!IsReady)
			return;
		Vector3 start = startObject != null ? startObject.transform.position : StartPos;
		// The arrow is as long as direction, kept within innerRange and outerRange. Over that range the
		// body widens from bodyWidth to maxBodyWidth; the last headLength is the head, headWidth at its base.
		float length = Mathf.Clamp(direction.magnitude, innerRange, outerRange);
		float width = Mathf.Lerp(bodyWidth, maxBodyWidth, Mathf.InverseLerp(innerRange, outerRange, length));
		float neck = Mathf.InverseLerp(0f, length, length - headLength);
		Vector3 end = start + direction.normalized * length;

		LineRenderer line = GetComponent<LineRenderer>();
		line.positionCount = 3;
		line.SetPosition(0, start);
		line.SetPosition(1, start + (end - start) * neck);
		line.SetPosition(2, end);
		line.widthCurve = new AnimationCurve(new Keyframe(0f, width), new Keyframe(neck, width), new Keyframe(neck, headWidth), new Keyframe(1f, 0f));
	}

	public void Clear () {
		IsReady = false;
		GetComponent<LineRenderer>().positionCount = 0;
	}

	public void SetColor (Color c) {
		LineRenderer line = GetComponent<LineRenderer>();
		line.startColor = c;
		line.endColor = c;
	}
}
