// Replacement for NGUI's NGUITools: the helpers that add children, widgets and colliders.
using UnityEngine;

public static class NGUITools
{
	public static T AddChild<T>(GameObject parent) where T : Component
	{
		GameObject go = new GameObject(typeof(T).Name);
		go.layer = parent.layer;
		go.transform.parent = parent.transform;
		return go.AddComponent<T>();
	}

	public static T AddWidget<T>(GameObject go) where T : UIWidget
	{
		return AddChild<T>(go);
	}

	/// <summary>The object's BoxCollider, added where it has none, at its widget's size.</summary>
	public static BoxCollider AddWidgetCollider(GameObject go)
	{
		BoxCollider box = go.GetComponent<BoxCollider>();
		if (box == null)
		{
			box = go.AddComponent<BoxCollider>();
		}
		UIWidget widget = go.GetComponent<UIWidget>();
		if (widget != null)
		{
			box.size = new Vector3(widget.width, widget.height, 0f);
		}
		return box;
	}
}
