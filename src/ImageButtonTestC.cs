using UnityEngine;

public class ImageButtonTestC : MonoBehaviour
{
	/// <summary>
	/// Target sprite or texture on which to perform the image switch.
	/// </summary>
	
	public UISprite target;

	/// <summary>
	/// Sprite name to use when the button is idle.
	/// </summary>
	
	public string normalSprite;
	
	/// <summary>
	/// Sprite name to use when the mouse is hovering over the button.
	/// </summary>
	
	public string hoverSprite;
	
	/// <summary>
	/// Sprite name to use when the button is pressed.
	/// </summary>
	
	public string pressedSprite;

	void Start ()
	{
		// With no target assigned, the first child UISprite is used.
		if (target == null) target = GetComponentInChildren<UISprite>();
	}

	void OnHover (bool isOver)
	{
		if (target != null)
		{
			target.spriteName = isOver ? hoverSprite : normalSprite;
		}
	}

	void OnPress (bool isPressed)
	{
		if (target != null)
		{
			// Releasing always returns to normalSprite, even while still hovered.
			target.spriteName = isPressed ? pressedSprite : normalSprite;
		}
	}
}
