using UnityEngine;

/// <summary>
/// Button that UICreateC.createButton builds: a sliced sprite of the "Button" style, a centred label
/// and a collider of its size. Values set before Start apply at Start; a click calls onClick with
/// the button's object.
/// </summary>
public class ButtonC : MonoBehaviour
{
	public int fontSize = 18;
	public UIAtlas atlas;
	public UIEventListener.VoidDelegate onClick;
	/// <summary>Null until Start.</summary>
	public UILabel label;
	private UISprite bg;
	private BoxCollider boxCollider;
	private string text = string.Empty;
	private int width;
	private int height;
	private int depth;

	void Start()
	{
		bg = UICreateC.createUISprite(gameObject, StyleC.getValue("Button", "upSkin"), 0, 0, null, atlas);
		bg.type = UIBasicSprite.Type.Sliced;
		label = UICreateC.createLabel(gameObject, text, 0, 0, width, height);
		label.pivot = UIWidget.Pivot.Center;
		label.alignment = NGUIText.Alignment.Center;
		label.fontSize = fontSize;
		boxCollider = gameObject.AddComponent<BoxCollider>();
		setSize(width, height);
		setDepth(depth);
	}

	public void setText(string text)
	{
		this.text = text;
		if (label != null)
		{
			label.text = text;
		}
	}

	public void setSize(int width, int height)
	{
		this.width = width;
		this.height = height;
		if (bg != null)
		{
			bg.SetDimensions(width, height);
			boxCollider.size = new Vector3(width, height, 0f);
		}
	}

	public void setLocation(float x, float y, float z)
	{
		transform.localPosition = new Vector3(x, y, z);
	}

	public void setDepth(int depth)
	{
		this.depth = depth;
		if (bg != null)
		{
			bg.depth = depth;
			label.depth = depth + 1;
		}
	}

	void OnClick()
	{
		if (onClick != null)
		{
			onClick(gameObject);
		}
	}
}
