/*
 * Fades the sibling CanvasRenderer out over fade_time seconds; alpha starts at 1 when fade_time is
 * positive, else at 0.
 */
using UnityEngine;
using SLua;

[CustomLuaClass]
public class AutoFadeout : MonoBehaviour {

	public	int					fade_time;

	void Start () 
	{
		CanvasRenderer renderer = this.GetComponent<CanvasRenderer>();
		renderer.SetAlpha (fade_time > 0 ? 1f : 0f);
	}
	
	void Update () 
	{
		CanvasRenderer renderer = this.GetComponent<CanvasRenderer>();

		if(fade_time > 0)
		{
			float alpha = renderer.GetAlpha ();

			if(alpha > 0)
			{
				// Losing deltaTime/fade_time each frame empties alpha in fade_time seconds, e.g. 2
				// gives 0.5 per second.
				renderer.SetAlpha (alpha - (Time.deltaTime/fade_time));
			}
			else
			{
				fade_time = 0;
			}
		}
	}
}
