// Not NGUI's: NGUI draws nothing here, so this plain text renderer lists what is on screen.
using System.Collections.Generic;
using UnityEngine;

public static class ScreenText
{
	/// <summary>
	/// A line a widget on an active object under a panel with alpha above 0: a label's text, a
	/// sprite's name and size, a texture's size.
	/// </summary>
	public static string Describe()
	{
		List<string> lines = new List<string>();
		foreach (UIWidget w in Resources.FindObjectsOfTypeAll(typeof(UIWidget)))
		{
			if (!w.gameObject.activeInHierarchy || !OnVisiblePanel(w.transform))
			{
				continue;
			}
			UILabel label = w as UILabel;
			UISprite sprite = w as UISprite;
			if (label != null)
			{
				lines.Add("label \"" + label.text + "\"");
			}
			else if (sprite != null)
			{
				lines.Add("sprite " + sprite.spriteName + " " + w.width + "x" + w.height);
			}
			else if (((UITexture)w).mainTexture != null)
			{
				lines.Add("texture " + w.width + "x" + w.height);
			}
		}
		return string.Join("\n", lines);
	}

	private static bool OnVisiblePanel(Transform t)
	{
		for (; t != null; t = t.parent)
		{
			UIPanel panel = t.gameObject.GetComponent<UIPanel>();
			if (panel != null)
			{
				return panel.alpha > 0f;
			}
		}
		return false;
	}
}
