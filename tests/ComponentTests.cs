// Jobs 11 to 18: the PlayMaker actions and the game's components, on GameObjects driven by engine frames.
using HutongGames.PlayMaker;
using HutongGames.PlayMaker.Actions;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using Xunit;

public class ComponentTests
{
	/// <summary>
	/// The states are added after AddComponent, and the first state passed becomes the active one.
	/// </summary>
	static PlayMakerFSM Fsm(GameObject go, params FsmState[] states)
	{
		var fsm = go.AddComponent<PlayMakerFSM>();
		fsm.States.AddRange(states);
		fsm.ActiveState = states[0];
		return fsm;
	}

	/// <summary>
	/// Each pair maps an event name to the name of the state that event leads to.
	/// </summary>
	static FsmState State(string name, params (string e, string to)[] transitions)
	{
		var state = new FsmState { Name = name };
		foreach (var t in transitions) state.Transitions[t.e] = t.to;
		return state;
	}

	static (TargetPointer, Image) Arrow()
	{
		var line = new GameObject("line").AddComponent<Image>();
		var pointer = new GameObject("arrow").AddComponent<TargetPointer>();
		pointer.pointer = line.gameObject;
		// One frame is pumped so the pointer's start-up runs before use; the pointer test checks
		// that the line is hidden after it.
		Host.Frame(0.02f);
		return (pointer, line);
	}

	[Fact]
	public void PlayMakerActionsStoreLuaResultsMoveCardsAndPointTheArrow()
	{
		Game.Fresh();
		// pick stores its two arguments in the global last and returns 'picked'; spot returns a
		// fixed vector. The assertions below read both back.
		Game.Lua("Lib = {pick = function(owner, target) last = {owner, target} return 'picked' end, spot = function() return Vector3(1, 2, 3) end}");
		GameObject card = new GameObject("card"), target = new GameObject("target");
		var pick = new LogicStringWithObj { LibTable = new FsmString { Value = "Lib" }, FuncName = new FsmString { Value = "pick" }, TargetObject = new FsmGameObject { Value = target }, StoreResult = new FsmString() };
		var spot = new LogicVectorWithObj { LibTable = new FsmString { Value = "Lib" }, FuncName = new FsmString { Value = "spot" }, TargetObject = new FsmGameObject { Value = target }, StoreResult = new FsmVector3() };
		var move = new TryCardMove { x = new FsmFloat { Value = 1.5f }, y = new FsmFloat { Value = -2f } };
		var (arrow, line) = Arrow();
		var point = new TargetPoint { arrow = new FsmGameObject { Value = arrow.gameObject }, IsShow = new FsmBool { Value = true }, x = new FsmFloat { Value = 0 }, y = new FsmFloat { Value = 4 }, start_position = new FsmVector3 { Value = new Vector3(0, 1, 0) }, everyFrame = true };
		// GO moves idle to act, and entering act runs the four actions in the listed order.
		PlayMakerFSM fsm = Fsm(card, State("idle", ("GO", "act")), new FsmState { Name = "act", Actions = new FsmStateAction[] { pick, spot, move, point } });

		fsm.SendEvent("GO");
		Assert.Equal("picked", pick.StoreResult.Value);
		// The owner handed to Lua is the GameObject that owns the FSM, not the TargetObject, which
		// arrives second.
		Assert.Same(card, Game.Lua("return last[1]"));
		Assert.Same(target, Game.Lua("return last[2]"));
		Assert.Equal(new Vector3(1, 2, 3), spot.StoreResult.Value);
		Assert.Same(card, Game.Lua("return moved.owner"));
		// Both coordinates reach Lua as floats, which is why -2 prints as -2.0.
		Assert.Equal("1.5,-2.0", Game.Lua("return moved.x .. ',' .. moved.y"));
		Assert.True(line.gameObject.activeSelf);
		Assert.Equal(new Vector3(0, 1, 0), line.transform.position);
		// The start (0,1) lies 3 units from the target (0,4), the same distance as the second
		// PointTarget in the pointer test, hence the same 160.
		Assert.Equal(160f, line.rectTransform.sizeDelta.y, 3);

		// everyFrame keeps the action running, so clearing IsShow hides the line on the next frame
		// without another event.
		point.IsShow.Value = false;
		Host.Frame(0.02f);
		Assert.False(line.gameObject.activeSelf);
	}

	[Fact]
	public void CardClicksSendTheirButtonsEventToTheFsm()
	{
		Game.Fresh();
		var card = new GameObject("card");
		card.AddComponent<ViewCard>();
		// A right click (button 1) moves idle to menu; a left click (button 0) then moves menu to
		// picked.
		PlayMakerFSM fsm = Fsm(card, State("idle", ("RIGHT_CLICK", "menu")), State("menu", ("LEFT_CLICK", "picked")), State("picked"));
		Host.MouseOver = card;
		Host.MouseButtonDown = 1;
		Host.Frame(0.02f);
		Assert.Equal("menu", fsm.ActiveState.Name);
		Host.MouseButtonDown = 0;
		Host.Frame(0.02f);
		Assert.Equal("picked", fsm.ActiveState.Name);
		// This object has a ViewCard but no PlayMakerFSM; no assertion follows, so the click only
		// has to run through the frame.
		Host.MouseOver = new GameObject("bare");
		Host.MouseOver.AddComponent<ViewCard>();
		Host.MouseButtonDown = 1;
		Host.Frame(0.02f);
	}

	[Fact]
	public void HoverSendsSelectAndFocusScalesUnlessTheButtonIsDisabled()
	{
		Game.Fresh();
		var go = new GameObject("button");
		var scaler = go.AddComponent<UIScaler>();
		scaler.raw_scale = new Vector3(2, 2, 1);
		// Hovering sends SELECT and leaving sends UNSELECT, so the FSM goes there and back.
		PlayMakerFSM fsm = Fsm(go, State("idle", ("SELECT", "selected")), State("selected", ("UNSELECT", "idle")));
		Host.MouseOver = go;
		Host.Frame(0.02f);
		Assert.Equal("selected", fsm.ActiveState.Name);
		Host.MouseOver = null;
		Host.Frame(0.02f);
		Assert.Equal("idle", fsm.ActiveState.Name);

		scaler.FocusIn();
		// A second FocusIn does not compound: the scale is raw_scale times 1.1 once, (2,2,1)
		// becoming (2.2,2.2,1.1).
		scaler.FocusIn();
		Assert.Equal(new Vector3(2.2f, 2.2f, 1.1f), go.transform.localScale);
		scaler.FocusOut();
		Assert.Equal(new Vector3(2, 2, 1), go.transform.localScale);
		// With a Button that is not interactable, FocusIn leaves the scale at raw_scale.
		go.AddComponent<Button>().interactable = false;
		scaler.FocusIn();
		Assert.Equal(new Vector3(2, 2, 1), go.transform.localScale);
	}

	[Fact]
	public void DragMakesOneTintedCopyThatFollowsThePointerAndDropsIntoLua()
	{
		Game.Fresh();
		// Adding a RectTransform replaces the object's plain Transform rather than adding a second
		// one.
		RectTransform hand = new GameObject("hand").AddComponent<RectTransform>();
		var icon = new GameObject("icon");
		var iconImage = icon.AddComponent<Image>();
		icon.AddComponent<Button>().targetGraphic = iconImage;
		var card = new GameObject("card");
		var button = card.AddComponent<Button>();
		var drag = card.AddComponent<Drag>();
		drag.parent = hand;
		drag.id = 7;
		drag.scale = new Vector3(0.5f, 0.5f, 1);
		drag.dragColor = new Color32(255, 0, 0, 255);
		drag.icon = icon;
		// A leftover "obj" child under the hand stands for an earlier copy; OnBeginDrag must
		// remove it before making its own.
		var leftover = new GameObject("obj");
		leftover.transform.SetParent(hand, false);
		Host.Frame(0.02f);

		drag.OnBeginDrag(new PointerEventData { position = new Vector2(30, 40) });
		// Destroy only queues the object, so a frame must pass before the leftover reads as
		// destroyed.
		Host.Frame(0.02f);
		Assert.False(leftover);
		// The new copy carries the same name "obj", so finding it by name proves exactly one copy
		// exists.
		Transform copy = hand.Find("obj");
		Assert.Equal(new Vector3(0.5f, 0.5f, 1), copy.localScale);
		Assert.Equal(new Vector3(30, 40, 0), copy.position);
		// The copy's image stays white while the icon takes dragColor: (255,0,0,255) as Color32 is
		// (1,0,0,1). The card's button is switched off during the drag.
		Assert.Equal(Color.white, copy.GetComponent<Image>().color);
		Assert.Equal(new Color(1, 0, 0, 1), iconImage.color);
		Assert.False(button.interactable);

		drag.OnDrag(new PointerEventData { position = new Vector2(50, 60) });
		Assert.Equal(new Vector3(50, 60, 0), copy.position);
		drag.OnEndDrag(new PointerEventData());
		// Dropping fires DROP_CHOOSE_CARD through LuaEvent with the drag id 7 first and the copy
		// second.
		Assert.Equal(true, Game.Lua("local e = events[#events] return e.self == LuaEvent and e.name == 'DROP_CHOOSE_CARD' and e.args[1] == 7"));
		Assert.Same(card, Game.Lua("return events[#events].go"));
		Assert.Same(copy.gameObject, Game.Lua("return events[#events].args[2]"));
		// After the frame that handles the queued destroy, the copy is gone, the icon tint is
		// reset and the button is interactable again.
		Host.Frame(0.02f);
		Assert.False(copy);
		Assert.Null(hand.Find("obj"));
		Assert.Equal(Color.white, iconImage.color);
		Assert.True(button.interactable);
	}

	[Fact]
	public void TargetPointerShowsPlacesAndPointsWithSignedAngle()
	{
		Game.Fresh();
		var (arrow, line) = Arrow();
		Assert.False(line.gameObject.activeSelf);
		arrow.ShowPointer(true);
		arrow.SetPointerPosition(new Vector3(1, 1, 0));
		Assert.True(line.gameObject.activeSelf);
		Assert.Equal(new Vector3(1, 1, 0), line.transform.position);

		// From (1,1) to (4,5) the offset is (3,4): length 5, and the target lies to the right, so
		// the signed angle from up is -36.87 degrees, read back as 323.13.
		arrow.PointTarget(new Vector3(4, 5, 0));
		Assert.Equal(360f, line.rectTransform.sizeDelta.y, 3);
		Assert.Equal(75f, line.rectTransform.sizeDelta.x);
		Assert.Equal(360f - 36.87f, line.transform.localEulerAngles.z, 1);
		// From (1,1) to (-2,1) the offset is (-3,0): length 3, giving 160 as in the first test,
		// and a target to the left turns the line +90 degrees.
		arrow.PointTarget(new Vector3(-2, 1, 0));
		Assert.Equal(160f, line.rectTransform.sizeDelta.y, 3);
		Assert.Equal(90f, line.transform.localEulerAngles.z, 1);
		arrow.ShowPointer(false);
		Assert.False(line.gameObject.activeSelf);
	}

	[Fact]
	public void CameraBlinkReachesTheTargetOverChangeTimeThenFiresToLua()
	{
		Game.Fresh();
		var cam = new GameObject("camera");
		var vignette = cam.AddComponent<VignetteAndChromaticAberration>();
		vignette.intensity = 0.2f;
		var blink = cam.AddComponent<CameraBlink>();
		blink.ChangeTime = 0.5f;
		Host.Frame(0.02f);
		Game.Set("blink", blink);
		Game.Lua("events = {}");

		// Starting a change returns 1; asking again for the value already reached returns 0 below.
		Assert.Equal(1.0, Game.Lua("return blink:SetTargetVignetting(0.6)"));
		// 20 frames of 0.02 s are 0.4 s of the 0.5 s ChangeTime, so the intensity is still short
		// of 0.6 and no event has fired.
		Game.Frames(20);
		Assert.InRange(vignette.intensity, 0.45f, 0.55f);
		Assert.Equal(0.0, Game.Lua("return #events"));
		// Seven more frames make 0.54 s, past ChangeTime, so the target is reached and the event
		// fires exactly once.
		Game.Frames(7);
		Assert.Equal(0.6f, vignette.intensity, 4);
		Assert.Equal(true, Game.Lua("return #events == 1 and events[1].name == 'CAMERA.BLINK_OVER' and events[1].self == LuaEvent"));
		Assert.Same(cam, Game.Lua("return events[1].go"));

		Assert.Equal(0.0, Game.Lua("return blink:SetTargetVignetting(0.6)"));
		// Even with nothing to change, the call fires the finish event again at once, making two
		// events.
		Assert.Equal(2.0, Game.Lua("return #events"));
	}

	[Fact]
	public void AutoFadeoutHidesAtStartThenFadesOverFadeTime()
	{
		Game.Fresh();
		var go = new GameObject("toast");
		var canvas = go.AddComponent<CanvasRenderer>();
		var fade = go.AddComponent<AutoFadeout>();
		var tip = new GameObject("tip");
		var tipCanvas = tip.AddComponent<CanvasRenderer>();
		// The tip's fade_time is set before its first frame; the toast's is set later from Lua.
		tip.AddComponent<AutoFadeout>().fade_time = 2;
		Host.Frame(0.02f);
		Assert.Equal(0f, canvas.GetAlpha());

		canvas.SetAlpha(1f);
		Game.Set("fade", fade);
		Game.Lua("fade.fade_time = 2");
		Game.Frames(50);
		Assert.Equal(0.5f, canvas.GetAlpha(), 2);
		// The tip has faded for 51 frames against the toast's 50 (1.02 s against 1 s of 2 s),
		// hence 0.49 beside 0.5.
		Assert.Equal(0.49f, tipCanvas.GetAlpha(), 2);
		Assert.Equal(2, fade.fade_time);
		// With 102 frames (2.04 s) in all, the fade is over: alpha is at or below zero and
		// fade_time reads 0 instead of 2.
		Game.Frames(52);
		Assert.True(canvas.GetAlpha() <= 0f);
		Assert.Equal(0, fade.fade_time);
	}

	[Fact]
	public void SmallBehavioursPlayDestroyKeepAndRotate()
	{
		Game.Fresh();
		var sound = new GameObject("sound");
		// The sound object is inactive while its components are added, so their Awake waits until
		// SetActive(true) makes it active.
		sound.SetActive(false);
		var audio = sound.AddComponent<AudioSource>();
		sound.AddComponent<DelayPlaySound>().delay_time = 0.1f;
		var effect = new GameObject("effect");
		effect.AddComponent<DestroyPaticle>().delay_time = 0.1f;
		var kept = new GameObject("kept");
		kept.AddComponent<DontDestroy>();
		var spinner = new GameObject("spinner");
		spinner.AddComponent<self_rotate>().rotate_speed = 5f;
		sound.SetActive(true);

		// Three frames are 0.06 s, short of the 0.1 s delays; the spinner has turned 15 degrees, 5
		// per frame.
		Game.Frames(3);
		Assert.False(audio.isPlaying);
		Assert.True(effect);
		Assert.Equal(15f, spinner.transform.localEulerAngles.z, 3);
		// Seven frames in all are 0.14 s, past both delays: the sound plays and the effect is
		// destroyed.
		Game.Frames(4);
		Assert.True(audio.isPlaying);
		Assert.False(effect);

		// Loading a scene destroys every object not marked to stay; DontDestroy marks "kept",
		// while the spinner goes.
		SceneManager.LoadScene("main");
		Assert.True(kept);
		Assert.False(spinner);
	}
}
