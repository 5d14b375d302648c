/*
 * Lets a UI element be dragged by spawning a copy of icon, named "obj", under parent. The copy
 * follows the pointer, and the drop is then reported to Lua. OnBeginDrag removes any leftover
 * copy, disables the button and tints icon. OnDrag moves the copy. OnEndDrag fires the Lua event
 * DROP_CHOOSE_CARD with id and the copy, destroys the copy, and restores the button and a white
 * tint.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using SLua;

[CustomLuaClass]
public class Drag : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler 
{
	public Transform parent;
	public int id;
	public Vector3 scale;
	public Color32 dragColor;
	public GameObject icon;

	private Button 		btn;
	private GameObject 	dragObj;
	private RectTransform dragObjRect;

	void Start ()
	{
		// parent is expected to be a RectTransform; pointer positions are projected onto its
		// plane.
		dragObjRect = parent as RectTransform;
		btn = this.GetComponent<Button>();
	}

	[DoNotToLua]
	public void OnBeginDrag(PointerEventData eventData)
	{
		//遍历是否有obj
		Transform obj = parent.Find("obj");
		if(obj != null) Destroy(obj.gameObject);
		if(btn != null)
		{
			btn.interactable = false;
		}
		
		// The copy is made before icon is tinted, so the copy keeps icon's earlier color while
		// icon shows dragColor.
		dragObj = (GameObject)Instantiate(icon);
		dragObj.name = "obj";
		dragObj.transform.SetParent(parent, false);
		dragObj.transform.SetAsLastSibling();
		dragObj.transform.localScale = scale;
		icon.GetComponent<Button>().targetGraphic.color = dragColor;

		ObjFollowMouse(eventData);
	}

	[DoNotToLua]
	public void OnDrag(PointerEventData eventData)
	{
		ObjFollowMouse(eventData);
	}
	
	[DoNotToLua]
	public void OnEndDrag(PointerEventData eventData)
	{
		if(dragObj != null)
		{
			LuaTable LuaEvent = LuaManager.Instance().GetGlobal("LuaEvent") as LuaTable;
			LuaFunction FireEvent = LuaEvent["FireEvent"] as LuaFunction;
			// LuaEvent is passed first to match a colon-style call on the Lua table. The copy is
			// destroyed only after this call, so Lua receives it still alive.
			FireEvent.call(LuaEvent, gameObject,"DROP_CHOOSE_CARD",id, dragObj);
			Destroy(dragObj);
		}
		icon.GetComponent<Button>().targetGraphic.color = new Color(1, 1, 1, 1);

		if(btn != null)
		{
			btn.interactable = true;
		}
	}

	// 对象跟随鼠标移动
	private void ObjFollowMouse(PointerEventData eventData)
	{
		if(dragObj != null)
		{
			RectTransform rectTransform = dragObj.GetComponent<RectTransform>();
			Vector3 globalMousePos;
			// The copy moves only when the screen point maps onto parent's plane. Copying parent's
			// rotation keeps the copy lying flat in it.
			if (RectTransformUtility.ScreenPointToWorldPointInRectangle(dragObjRect, eventData.position, eventData.pressEventCamera, out globalMousePos))
			{
				rectTransform.position = globalMousePos;
				rectTransform.rotation = dragObjRect.rotation;
			}
		}	
	}
}
