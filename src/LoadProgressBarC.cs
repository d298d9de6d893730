using UnityEngine;

/// <summary>
/// Loading bar: a track and a bar of the "ProgressBar" style with a label over them, drawn from
/// its left edge. Values set before Start apply at Start.
/// </summary>
public class LoadProgressBarC : MonoBehaviour
{
	private UISprite track;
	private UISprite bar;
	private UILabel label;
	private int width;
	private int value;
	private int depth;
	private string text = string.Empty;

	void Start()
	{
		// 690 wide at 1136 px, scaled with the screen, as LoadingScreenC places it.
		width = 690 * Screen.width / 1136;
		track = UICreateC.createUISprite(gameObject, StyleC.getValue("ProgressBar", "trackSkin"), 0, 0, null, MyUISettingsC.iconUIAtlas);
		track.pivot = UIWidget.Pivot.Left;
		track.SetDimensions(width, track.height);
		bar = UICreateC.createUISprite(gameObject, StyleC.getValue("ProgressBar", "barSkin"), 0, 0, null, MyUISettingsC.iconUIAtlas);
		bar.pivot = UIWidget.Pivot.Left;
		label = UICreateC.createLabel(gameObject, text, width / 2, 0, 100, 30);
		label.pivot = UIWidget.Pivot.Center;
		setValue(value);
		setDepth(depth);
	}

	/// <summary>The bar is value% of the width.</summary>
	public void setValue(int value)
	{
		this.value = value;
		if (bar != null)
		{
			bar.SetDimensions(width * value / 100, bar.height);
		}
	}

	public void setText(string text)
	{
		this.text = text;
		if (label != null)
		{
			label.text = text;
		}
	}

	/// <summary>Track, bar and label at depth, depth + 1 and depth + 2.</summary>
	public void setDepth(int depth)
	{
		this.depth = depth;
		if (track != null)
		{
			track.depth = depth;
			bar.depth = depth + 1;
			label.depth = depth + 2;
		}
	}

	public void dispose()
	{
		Destroy(gameObject);
	}
}
