/*
 * Draws a pointer line toward a target: Start caches the pointer's Image and hides it, then
 * callers place, show and aim it by stretching and rotating that Image's RectTransform.
 */
using UnityEngine;
using UnityEngine.UI;
public class TargetPointer : MonoBehaviour {

	public GameObject pointer;
	public GameObject canvas;
	private Image point_line;
	// Use this for initialization
	void Start () {
		point_line = pointer.GetComponent<Image>();
		pointer.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void SetPointerPosition(Vector3 position)
	{
		pointer.transform.position = position;
	}

	public void ShowPointer(bool IsShow)
	{
		pointer.SetActive(IsShow);
	}

	public void PointTarget(Vector3 targetPosition)
	{
		var targetVector = (targetPosition - point_line.rectTransform.position);
		var distance = targetVector.magnitude;
		distance = distance * 100.0f - 140;//140 == pointer length/2
		// Angle is unsigned, 0 to 180, and the cross product's z sign below sets the direction: a
		// target straight right, (1,0,0), gives 90 and z = -1, so the line rotates by -90.
		float angle = Vector3.Angle(Vector3.up, targetVector);
		// A magnitude of 2 gives a height of 2 * 100 - 140 = 60 at a fixed width of 75.
		point_line.rectTransform.sizeDelta = new Vector2(75, distance);
		if(Vector3.Cross(Vector3.up, targetVector).z < 0){
			angle = -angle;
		}
		point_line.rectTransform.localEulerAngles = new Vector3(0, 0, angle);
	}
}
