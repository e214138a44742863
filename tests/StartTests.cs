/*
 * Tests run one at a time because they share static engine state, and one frame of this hand-built
 * splash scene must load the menu and keep the screen awake.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StartTests
{
	[Fact]
	public void SplashKeepsTheScreenAwakeAndLoadsTheMenu()
	{
		Engine.Build = null;
		Engine.Load("Splash");
		Screen.sleepTimeout = SleepTimeout.SystemSetting;
		new GameObject("SplashManager").AddComponent<SplashManager>();

		Engine.Frame();

		Assert.Equal("Menu", Engine.SceneName);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
	}
}
