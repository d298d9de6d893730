/*
 * On a button whose first child is a UISprite, ImageButtonTestC sets that sprite's name from the
 * OnHover and OnPress messages, back to the normal name on release.
 */
using UnityEngine;
using Xunit;

public class ImageButtonTestCTests
{
	[Fact]
	public void HoverAndPressSwitchTheFirstChildSprite()
	{
		using (new Boot())
		{
			GameObject button = new GameObject("button");
			UISprite sprite = NGUITools.AddChild<UISprite>(button);
			ImageButtonTestC images = button.AddComponent<ImageButtonTestC>();
			images.normalSprite = "normal";
			images.hoverSprite = "hover";
			images.pressedSprite = "pressed";
			// A frame runs before any message is sent.
			Engine.RunFrame();
			button.SendMessage("OnHover", true);
			Assert.Equal("hover", sprite.spriteName);
			button.SendMessage("OnPress", true);
			Assert.Equal("pressed", sprite.spriteName);
			button.SendMessage("OnPress", false);
			Assert.Equal("normal", sprite.spriteName);
		}
	}
}
