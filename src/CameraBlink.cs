/*
 * Moves the intensity of the VignetteAndChromaticAberration effect on this object toward a target
 * at a constant rate, then raises the Lua event CAMERA.BLINK_OVER. SetTargetVignetting sets the
 * rate so that the change takes ChangeTime seconds. Update steps the value each frame and clamps
 * any overshoot to the target. On the frame after the value arrives, it zeroes the rate and fires
 * the event once.
 */
using UnityEngine;
using SLua;

[CustomLuaClass]
public class CameraBlink : MonoBehaviour {

	public float TargetVignetting;
	public float ChangeTime;
	public float ChangeSpeed;
	public const string EventName = "CAMERA.BLINK_OVER";

	private float vignetting;
	private UnityStandardAssets.ImageEffects.VignetteAndChromaticAberration v;
	
	void Start () {
		ChangeSpeed = 0;
		v = gameObject.GetComponent<UnityStandardAssets.ImageEffects.VignetteAndChromaticAberration>();
		vignetting = v.intensity;
		TargetVignetting = vignetting;
	}
	
	void Update () {

		float deltaTime = Time.deltaTime;

		// 计算当前亮度.
		if(System.Math.Abs(TargetVignetting - vignetting) > 0.0001f)
		{
			vignetting += ChangeSpeed * deltaTime;
			if((ChangeSpeed > 0 && 
			    (vignetting - TargetVignetting > 0)) 
			   || (ChangeSpeed < 0 && 
			    (vignetting - TargetVignetting < 0)))
			{
				// 超过.
				vignetting = TargetVignetting;
			}
			
			v.intensity = vignetting;
		}
		else if(System.Math.Abs(ChangeSpeed) > 0.0001f)
		{
			// 已完成.
			ChangeSpeed = 0;

			// 模糊完成事件.
			LuaManager.Instance().FireEvent(gameObject, new object[]{EventName});
		}
	}

	public int SetTargetVignetting(float target)
	{
		TargetVignetting = target;
		
		// 光圈模糊变化速度
		ChangeSpeed = (TargetVignetting - vignetting) / ChangeTime;
		// E.g. from 0 to 0.6 with ChangeTime 2 the rate is 0.3 per second and 1 is returned. A
		// change too small to animate finishes at once: the event fires here and 0 is returned.
		if(System.Math.Abs(ChangeSpeed) < 0.0001f)
		{
			ChangeSpeed = 0;

			// 模糊完成事件.
			LuaManager.Instance().FireEvent(gameObject, new object[]{EventName});

			return 0;
		}
		
		// 进入模糊状态.
		return 1;
	}
}
