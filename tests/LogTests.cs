/*
 * Tests of the on-screen log, LogUtils.Assert and splash image gathering, driven frame by frame.
 * GUI.drawn holds the texts drawn in the last frame, and GUI.pressed presses a button in the next
 * one.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class LogTests
{
	[Fact]
	public void LoggedMessagesAreDrawnOnceFourTouchesToggleTheLogAndClearEmptiesIt()
	{
		new GameObject("OnScreenLog").AddComponent<OnScreenLog>();
		LogUtils.DebugLog("debug line");
		LogUtils.WarningLog("warning line");
		LogUtils.ErrorLog("error line");
		Application.RunFrame(0.1f);
		// Before the toggle, nothing that was logged is expected to appear on screen.
		Assert.DoesNotContain("error line", GUI.drawn);

		Input.touches = new Touch[4];
		Application.RunFrame(0.1f);
		// The touches are removed after one frame, so later frames see no fingers.
		Input.touches = new Touch[0];
		Assert.Contains("debug line", GUI.drawn);
		Assert.Contains("warning line", GUI.drawn);
		Assert.Contains("error line", GUI.drawn);

		GUI.pressed = "Clear";
		Application.RunFrame(0.1f);
		// The press happens in the first frame, because RunFrame clears pressed at its end. The
		// second frame draws the log again, so drawn shows its state after Clear.
		Application.RunFrame(0.1f);
		Assert.DoesNotContain("error line", GUI.drawn);
	}

	[Fact]
	public void AssertThrowsOnlyOnAFalseConditionWithoutItsOwnStackLine()
	{
		LogUtils.Assert(true, "holds");
		LogUtils.OverrideException thrown = Assert.Throws<LogUtils.OverrideException>(() => LogUtils.Assert(false, "broken"));
		Assert.Equal("broken", thrown.Message);
		// The trace is expected to begin at the caller and not inside Assert.
		Assert.DoesNotContain("LogUtils.Assert", thrown.StackTrace);
	}

	[Fact]
	public void SplashSystemGathersEveryChildsImage()
	{
		GameObject ui = new GameObject("UIGCSplash");
		List<GCSplashImage> images = new List<GCSplashImage>();
		for (int i = 0; i < 3; ++i)
		{
			GameObject child = new GameObject("Logo" + i);
			child.transform.SetParent(ui.transform);
			images.Add(child.AddComponent<GCSplashImage>());
		}
		GCSplashSystem system = new GameObject("GCSplashSystem").AddComponent<GCSplashSystem>();
		system.m_UIGCSplash = ui;
		system.m_ImagesArray = new List<GCSplashImage>();
		Application.RunFrame(0.1f);
		Assert.Equal(images, system.m_ImagesArray);
	}
}
