/*
 * Drives the LoadingScreenC singleton over a UI root, with the boot's atlas as the icon atlas and
 * a mainUI object at x 10. show moves mainUI to x 1500 at once, and hide puts it back at once,
 * while the overlay fades only after a minimum time. For types other than 0 and 2, the overlay
 * hides itself after 13 s. While the screen is up, show only acts for type 0, and changeScene
 * moves the overlay between anchors and destroys objects left from the scene before.
 */
using UnityEngine;
using Xunit;

public class LoadingScreenCTests
{
	/// <summary>The UI root, the boot's atlas, and a "mainUI" at x 10; gives the mainUI.</summary>
	private static GameObject Scene(Boot boot)
	{
		MyUISettingsC._iconUIAtlas = boot.Atlas();
		GameObject mainUI = new GameObject("mainUI");
		mainUI.transform.parent = BootScene.BuildUIRoot().transform;
		mainUI.transform.localPosition = new Vector3(10f, 0f);
		return mainUI;
	}

	private static string Tip()
	{
		// The first line of the screen description is taken as the rotating tip; the test expects
		// it to be a label.
		return ScreenText.Describe().Split('\n')[0];
	}

	[Fact]
	public void ShowDrawsTipsBackgroundAndBarAndMovesMainUIAside()
	{
		using (Boot boot = new Boot())
		{
			GameObject mainUI = Scene(boot);
			LoadingScreenC.getInstance().show(2, 40);
			float shown = Time.realtimeSinceStartup;
			Assert.Equal(1500f, mainUI.transform.localPosition.x);
			Assert.True(Boot.Frames(() => Boot.OnScreen("texture 1136x640") && Boot.OnScreen("sprite realm_time_bar 276x16") && Boot.OnScreen("label \"加载中.....\"")));
			string tip = Tip();
			Assert.StartsWith("label \"", tip);
			// No frame runs between setPrgress and the check, so the bar width and label change
			// within the call.
			LoadingScreenC.getInstance().setPrgress("下载", 150);
			Assert.True(Boot.OnScreen("sprite realm_time_bar 690x16") && Boot.OnScreen("label \"下载\""));
			Assert.True(Boot.Frames(() => Tip() != tip, 5000));
			// The tip changes on its own between 2.9 and 4 s after show.
			Assert.InRange(Time.realtimeSinceStartup - shown, 2.9f, 4f);
		}
	}

	[Fact]
	public void HideRestoresMainUIAtOnceAndFadesOnlyAfterTheMinimumTime()
	{
		using (Boot boot = new Boot())
		{
			GameObject mainUI = Scene(boot);
			LoadingScreenC screen = LoadingScreenC.getInstance();
			screen.show(2, 100);
			float shown = Time.realtimeSinceStartup;
			screen.hide();
			Assert.Equal(10f, mainUI.transform.localPosition.x);
			// The overlay is inactive within 3 s but not before 1.4 s have passed since show.
			Assert.True(Boot.Frames(() => !screen.gameObject.activeSelf, 3000));
			Assert.True(Time.realtimeSinceStartup - shown >= 1.4f);
		}
	}

	[Fact]
	public void ShowDuringTheFadeKeepsTheScreenUp()
	{
		using (Boot boot = new Boot())
		{
			Scene(boot);
			LoadingScreenC screen = LoadingScreenC.getInstance();
			screen.show(2, 100);
			screen.hide();
			// The fade starts once the minimum time is up.
			Assert.True(Boot.Frames(() => !LoadingScreenC.focusScrollMode, 3000));
			screen.show(2, 100);
			// A show during the fade keeps the overlay active through the next second of frames.
			Assert.False(Boot.Frames(() => !screen.gameObject.activeSelf, 1000));
		}
	}

	[Fact]
	public void OtherTypesThanZeroAndTwoHideByThemselvesAfter13Seconds()
	{
		using (Boot boot = new Boot())
		{
			Scene(boot);
			LoadingScreenC screen = LoadingScreenC.getInstance();
			screen.show(3, 100);
			float shown = Time.realtimeSinceStartup;
			Assert.True(Boot.Frames(() => !screen.gameObject.activeSelf, 16000));
			Assert.True(Time.realtimeSinceStartup - shown >= 13f);
		}
	}

	[Fact]
	public void WhileShownOnlyTypeZeroShowsAgain()
	{
		using (Boot boot = new Boot())
		{
			Scene(boot);
			LoadingScreenC screen = LoadingScreenC.getInstance();
			screen.show(2, 100);
			// While shown, a type 3 show leaves barValue at 100, and a type 0 show sets it to 30
			// and the check label.
			screen.show(3, 30);
			Assert.Equal(100, screen.barValue);
			screen.show(0, 30);
			Assert.Equal(30, screen.barValue);
			Assert.True(Boot.Frames(() => Boot.OnScreen("label \"正在检查更新.....\"")));
		}
	}

	[Fact]
	public void ChangeSceneMovesTheOverlayAndDestroysWhatTheOldSceneLeft()
	{
		using (Boot boot = new Boot())
		{
			Scene(boot);
			GameObject uiAnchor = GameObject.Find("UI Root (2D)/Camera/Anchor");
			LoadingScreenC screen = LoadingScreenC.getInstance();
			// Type 3 sets the bar to 0 and turns focusScrollMode on.
			screen.changeScene(3, 0);
			Assert.Equal(0, screen.barValue);
			Assert.True(LoadingScreenC.focusScrollMode);

			// Builds an AutoUpdate/Camera/Anchor chain for the type 2 change to attach to, and a
			// codeUpdate object that it is expected to destroy.
			GameObject autoUpdate = new GameObject("AutoUpdate");
			GameObject camera = new GameObject("Camera");
			camera.transform.parent = autoUpdate.transform;
			GameObject updateAnchor = new GameObject("Anchor");
			updateAnchor.transform.parent = camera.transform;
			GameObject codeUpdate = new GameObject("codeUpdate");
			screen.changeScene(2, 0);
			Assert.Same(updateAnchor.transform, screen.transform.parent);
			Assert.Equal(100, screen.barValue);
			Engine.RunFrame();
			// A destroyed object compares equal to null after the frame, so this checks that
			// codeUpdate was destroyed.
			Assert.True(codeUpdate == null);

			// Type 0 reattaches the overlay under the UI root's anchor, restores mainUI to x 10
			// and, one frame later, destroys AutoUpdate.
			screen.changeScene(0, 0);
			Assert.Same(uiAnchor.transform, screen.transform.parent);
			Assert.Equal(10f, GameObject.Find("mainUI").transform.localPosition.x);
			Engine.RunFrame();
			Assert.True(autoUpdate == null);
		}
	}

	[Fact]
	public void DisposeClearsTheSingleton()
	{
		using (Boot boot = new Boot())
		{
			Scene(boot);
			LoadingScreenC first = LoadingScreenC.getInstance();
			first.show(2, 100);
			Engine.RunFrame();
			first.dispose();
			Engine.RunFrame();
			// After dispose and a frame, the old instance is destroyed, and getInstance builds a
			// new one.
			Assert.True(first == null);
			Assert.NotSame(first, LoadingScreenC.getInstance());
		}
	}
}
