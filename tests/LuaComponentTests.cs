// Job 19: the Lua-bound game components, statics and properties, used from Lua.
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test starts from Game.Fresh() and publishes C# objects to Lua with Game.Set, so that Lua
/// script code, and not C#, drives the components under test.
/// </summary>
public class LuaComponentTests
{
	[Fact]
	public void GetLanguageHollowMaskAndLineRendererWorkFromLua()
	{
		Game.Fresh();
		// GetLanguage calls the Lua function named in LuaDelegateName and writes its result into
		// the Text on the same object. The label reads "hello" after the first frame, and reads
		// "bye" once Lua renames the delegate and calls Init.
		Game.Lua("function hello_text() return 'hello' end function bye_text() return 'bye' end");
		var label = new GameObject("label").AddComponent<Text>();
		var language = label.gameObject.AddComponent<GetLanguage>();
		language.LuaDelegateName = "hello_text";
		var mask = new GameObject("mask").AddComponent<HollowMask>();
		// The mask's scale of 2 halves the target's world values. Target (10, 20) with size (100,
		// 50) gives hole_center (5, 10) and hole_size (50, 25). After the target moves to (-4, 0),
		// Refresh gives (-2, 0).
		mask.transform.localScale = new Vector3(2, 2, 1);
		RectTransform target = new GameObject("target").AddComponent<RectTransform>();
		target.position = new Vector3(10, 20, 0);
		target.sizeDelta = new Vector2(100, 50);
		var arrow = new GameObject("arrow");
		LineRenderer line = arrow.AddComponent<LineRenderer>();
		var script = arrow.AddComponent<LineRendererScript>();
		// One 0.02-second frame lets the new components run their start-up, which is when
		// GetLanguage first fills the label.
		Host.Frame(0.02f);
		Assert.Equal("hello", label.text);

		// Each pair becomes a Lua global under its name, so the script below can reach these C#
		// objects as language, mask, target and line.
		foreach (var (name, value) in new (string, object)[] { ("language", language), ("mask", mask), ("target", target), ("line", script) })
			Game.Set(name, value);
		Game.Lua("""
			language.LuaDelegateName = "bye_text"
			language:Init()
			mask:SetTarget(target)
			line.StartPos = Vector3(1, 0, 0)
			line.direction = Vector3(3, 4, 0)
			line.innerRange, line.outerRange = 1, 10
			line.bodyWidth, line.maxBodyWidth = 0.1, 1
			line.headLength, line.headWidth = 1, 0.5
			line.IsReady = true
			line:SetColor(Color(1, 0, 0, 1))
			""");
		Assert.Equal("bye", label.text);
		Assert.Equal((5f, 10f, 50f, 25f), (mask.hole_center.x, mask.hole_center.y, mask.hole_size.x, mask.hole_size.y));
		target.position = new Vector3(-4, 0, 0);
		Game.Lua("mask:Refresh()");
		Assert.Equal((-2f, 0f), (mask.hole_center.x, mask.hole_center.y));

		// Start (1, 0, 0) plus direction (3, 4, 0), whose length is 5, puts the tip at (4, 4, 0).
		// The middle point (3.4, 3.2, 0) lies 0.8 of the way along that length, the same place as
		// the width curve's second key. The width holds at 0.5 and falls to 0 at the tip.
		Host.Frame(0.02f);
		Assert.Equal(3, line.positionCount);
		Assert.Equal(new Vector3(1, 0, 0), line.GetPosition(0));
		Assert.Equal(new Vector3(3.4f, 3.2f, 0), line.GetPosition(1));
		Assert.Equal(new Vector3(4, 4, 0), line.GetPosition(2));
		Assert.Equal(new[] { 0.5f, 0.5f, 0.5f, 0f }, System.Array.ConvertAll(line.widthCurve.keys, k => (float)System.Math.Round(k.value, 3)));
		Assert.Equal(0.8f, line.widthCurve.keys[1].time, 3);
		Assert.Equal(new Color(1, 0, 0, 1), line.startColor);

		var start = new GameObject("start");
		start.transform.position = new Vector3(0, 1, 0);
		Game.Set("start", start);
		// Once startObject is set, the first point follows that object's position (0, 1, 0) in
		// place of StartPos.
		Game.Lua("line.startObject = start");
		Host.Frame(0.02f);
		Assert.Equal(new Vector3(0, 1, 0), line.GetPosition(0));
		// Clear sets IsReady back to false, and the next frame leaves the renderer with no points.
		Assert.Equal(false, Game.Lua("line:Clear() return line.IsReady"));
		Host.Frame(0.02f);
		Assert.Equal(0, line.positionCount);
	}

	[Fact]
	public void StaticsAndPropertiesBoundForLuaWork()
	{
		Game.Fresh();
		// Unloading every bundle first means font.ab is loaded only by the LoadBundle call in the
		// script, so the unload check further down proves that call worked.
		AssetLoader.Instance().ClearAllLoaded();
		var stay = new GameObject("stay");
		var drag = new GameObject("drag").AddComponent<Drag>();
		var blink = new GameObject("blink").AddComponent<CameraBlink>();
		var hand = new GameObject("hand").transform;
		foreach (var (name, value) in new (string, object)[] { ("drag", drag), ("blink", blink), ("hand", hand), ("icon", stay) })
			Game.Set(name, value);
		// The expected string follows the script in order. A key never set reads 0, and coins
		// reads back 42. Next come the two constants, then the blink values 0.5 and 2 and drag.id
		// 9. The last field is true only if every value assigned from Lua reads back equal.
		Assert.Equal("0,42,pay,CAMERA.BLINK_OVER,0.5,2.0,9,true", Game.Lua("""
			local unset = MyObscuredPrefs.GetInt("never_set")
			MyObscuredPrefs.SetInt("coins", 42)
			ResourceLoader.LoadBundle("font.ab")
			drag.parent, drag.id, drag.scale, drag.dragColor, drag.icon = hand, 9, Vector3(1, 2, 3), Color(1, 0, 0, 1), icon
			blink.TargetVignetting, blink.ChangeTime, blink.ChangeSpeed = 0.5, 2, 0.25
			local same = drag.parent == hand and drag.icon == icon and drag.scale.z == 3 and drag.dragColor.r == 1 and blink.ChangeSpeed == 0.25
			return table.concat({unset, MyObscuredPrefs.GetInt("coins"), CommonSDK.CB_EVENT_PAY, CameraBlink.EventName, blink.TargetVignetting,
				blink.ChangeTime, drag.id, tostring(same)}, ",")
			"""));
		Assert.Equal(42, MyObscuredPrefs.GetInt("coins"));
		Assert.True(AssetLoader.Instance().UnloadAssetBundle("font.ab", false));
		// The Lua Color(1, 0, 0, 1) has to compare equal to Color32 (255, 0, 0, 255).
		Assert.Equal(new Color32(255, 0, 0, 255), drag.dragColor);

		Game.Lua("""
			paid = nil
			CommonSDK.Instance.payCB = function(result) paid = result end
			SceneLoader.Instance():LoadScene("main", function() loaded = true end, nil, 0.1)
			""");
		// Calling payCB from C# runs the Lua function stored in it, which keeps its first
		// argument. Lua numbers come back as double, so the 1 reads as 1.0.
		CommonSDK.Instance.payCB(1, null);
		Assert.Equal(1.0, Game.Lua("return paid"));
		// Loading the "main" scene destroys "stay", the object bound to icon, and Unity's bool
		// conversion then reports it as false. The load callback sets loaded.
		Assert.False(stay);
		Assert.True(Game.Run(() => Game.Lua("return loaded") is true, 20));
	}
}
