/*
 * Tests UICreateC's factories. createUISprite takes the first MyUISettingsC atlas that holds the
 * name; a bordered sprite is sliced, and a click handler adds a BoxCollider that follows the
 * sprite's size. The others build labels, a button, a background and a progress bar under the
 * parent at the given positions.
 */
using System;
using UnityEngine;
using Xunit;

public class UICreateCTests
{
	private static UIAtlas Atlas(params UISpriteData[] sprites)
	{
		// A bare atlas on a new object that holds only the given sprite data.
		UIAtlas atlas = new GameObject("atlas").AddComponent<UIAtlas>();
		atlas.spriteList.AddRange(sprites);
		return atlas;
	}

	[Fact]
	public void CreateUISpriteTakesTheFirstAtlasHoldingTheSprite()
	{
		using (new Boot())
		{
			GameObject anchor = BootScene.BuildUIRoot();
			MyUISettingsC._iconUIAtlas = Atlas(new UISpriteData { name = "plain", width = 8, height = 9 });
			MyUISettingsC._dynamicIconUIAtlas = Atlas(new UISpriteData { name = "framed", width = 30, height = 20, borderTop = 4 });
			// framed is in both the dynamic and the big atlas; the assert below expects the
			// dynamic one.
			MyUISettingsC._bigUIAtlas = Atlas(new UISpriteData { name = "framed", width = 1, height = 1 });
			MyUISettingsC._petDetailUIAtlas = Atlas();
			GameObject clicked = null;

			UISprite framed = UICreateC.createUISprite(anchor, "framed", 5, 6, go => clicked = go);
			Assert.Same(MyUISettingsC._dynamicIconUIAtlas, framed.atlas);
			// framed has a top border of 4, so it is sliced; plain has no border and stays simple.
			Assert.Equal(UIBasicSprite.Type.Sliced, framed.type);
			BoxCollider box = framed.gameObject.GetComponent<BoxCollider>();
			// The collider starts at the sprite data's 30x20 and follows SetDimensions to 50x60.
			Assert.Equal(new Vector3(30f, 20f, 0f), box.size);
			framed.SetDimensions(50, 60);
			Assert.Equal(new Vector3(50f, 60f, 0f), box.size);
			framed.gameObject.SendMessage("OnClick");
			Assert.Same(framed.gameObject, clicked);

			UISprite plain = UICreateC.createUISprite(anchor, "plain");
			Assert.Equal(UIBasicSprite.Type.Simple, plain.type);
			Assert.Equal(8, plain.width);
			// plain, built without a handler, gets no collider.
			Assert.Null(plain.gameObject.GetComponent<BoxCollider>());
			// A name held by no atlas throws NullReferenceException.
			Assert.Throws<NullReferenceException>(() => UICreateC.createUISprite(anchor, "nowhere"));
		}
	}

	[Fact]
	public void FactoriesBuildTheirWidgetsUnderTheParent()
	{
		using (Boot boot = new Boot())
		{
			GameObject anchor = BootScene.BuildUIRoot();
			anchor.AddComponent<UIPanel>();
			UILabel label = UICreateC.createLabel(anchor, "白字", 1, 2);
			UILabel black = UICreateC.createBlackLabel(anchor, "黑字");
			ButtonC button = UICreateC.createButton(anchor, "按钮", 3, 4, 90, 40);
			button.atlas = boot.Atlas();
			SimpleBgC bg = UICreateC.createSimpleBgC(anchor, "loading/loading1.jpg", 0, 0, 20, 10);
			LoadProgressBarC bar = UICreateC.create<LoadProgressBarC>(anchor, 7, 8);
			foreach (Component c in new Component[] { label, black, button, bg, bar })
			{
				Assert.Same(anchor.transform, c.transform.parent);
			}
			Assert.Equal(new Vector3(1f, 2f, 0f), label.transform.localPosition);
			Assert.Equal(UILabel.Effect.Shadow, label.effectStyle);
			Assert.Equal(new Color(4 / 255f, 77 / 255f, 131 / 255f, 1f), black.color);
			// The button sits at z -10, while the label and the bar stay at z 0.
			Assert.Equal(new Vector3(3f, 4f, -10f), button.transform.localPosition);
			Assert.Equal(new Vector3(7f, 8f, 0f), bar.transform.localPosition);
			// The button's atlas is also put in the icon slot before the drawn widgets are
			// checked.
			MyUISettingsC._iconUIAtlas = button.atlas;
			Assert.True(Boot.Frames(() => Boot.OnScreen("sprite Button_defaultImage 90x40") && Boot.OnScreen("label \"按钮\"") && Boot.OnScreen("texture 20x10")));
		}
	}
}
