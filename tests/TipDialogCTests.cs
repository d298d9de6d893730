/*
 * Shows TipDialogC over a UI root with the boot's atlas: one handler gives one button and two give
 * two, and a click runs its handler and closes the dialog after a frame. A dialog opened from a
 * handler stays open, and with isAutoClose set, a close sprite closes without running the handler.
 */
using UnityEngine;
using Xunit;

public class TipDialogCTests
{
	private static void Scene(Boot boot)
	{
		MyUISettingsC._iconUIAtlas = boot.Atlas();
		BootScene.BuildUIRoot();
	}

	[Fact]
	public void OneButtonOrTwoAndAClickRunsItsHandlerAndCloses()
	{
		using (Boot boot = new Boot())
		{
			Scene(boot);
			string ran = null;
			TipDialogC.Show("一个按钮", () => ran = "ok");
			Assert.True(Boot.Frames(() => Boot.OnScreen("label \"确定\"") && Boot.OnScreen("sprite cellbg1 400x250")));
			Assert.Null(GameObject.Find("Button2"));
			Boot.Click("Button1");
			Assert.Equal("ok", ran);
			Engine.RunFrame();
			// The dialog is gone, and its text is off screen, once a frame has run after the
			// click.
			Assert.False(TipDialogC.IsOpen() || Boot.OnScreen("一个按钮"));

			TipDialogC.Show("两个按钮", () => ran = "ok", () => ran = "cancel");
			Assert.True(Boot.Frames(() => Boot.OnScreen("label \"取消\"")));
			Boot.Click("Button2");
			Assert.Equal("cancel", ran);
			Engine.RunFrame();
			Assert.False(TipDialogC.IsOpen() || Boot.OnScreen("两个按钮"));
		}
	}

	[Fact]
	public void AHandlerThatShowsADialogKeepsIt()
	{
		using (Boot boot = new Boot())
		{
			Scene(boot);
			TipDialogC.Show("第一个", () => TipDialogC.Show("第二个", null));
			Assert.True(Boot.Frames(() => Boot.OnScreen("label \"确定\"")));
			Boot.Click("Button1");
			// The second dialog, opened inside the first one's handler, survives the first one's
			// closing.
			Assert.True(Boot.Frames(() => Boot.OnScreen("第二个") && Boot.OnScreen("label \"确定\"")));
			Assert.False(Boot.OnScreen("第一个"));
		}
	}

	[Fact]
	public void AutoCloseLayoutHasACloseSpriteThatOnlyCloses()
	{
		using (Boot boot = new Boot())
		{
			Scene(boot);
			bool ran = false;
			TipDialogC.Show("可关闭", () => ran = true);
			// Set after Show and before any frame runs; the test still expects the close-sprite
			// layout.
			TipDialogC.isAutoClose = 1;
			Assert.True(Boot.Frames(() => Boot.OnScreen("sprite close_press 48x48") && Boot.OnScreen("sprite Button_defaultImage 200x45")));
			Boot.Click("close");
			Engine.RunFrame();
			Assert.False(ran || TipDialogC.IsOpen() || Boot.OnScreen("可关闭"));
		}
	}
}
