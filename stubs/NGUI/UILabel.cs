// Replacement for NGUI's UILabel: it keeps its text and settings.
using UnityEngine;

public class UILabel : UIWidget
{
	public enum Effect
	{
		None,
		Shadow
	}

	public enum Overflow
	{
		ResizeFreely,
		ResizeHeight
	}

	public enum Crispness
	{
		Never
	}

	public string text;
	public int fontSize = 16;
	public UIFont bitmapFont;
	public Object ambigiousFont;
	public NGUIText.Alignment alignment;
	public Effect effectStyle;
	public Color effectColor;
	public Overflow overflowMethod;
	public int spacingY;
	public Crispness keepCrispWhenShrunk;
}
