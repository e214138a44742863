/*
 * Drives the menu, garage and episode-selection scenes with text commands through Program.Run
 * after Play.Begin has wiped saved values and loaded the scene. Each test then checks object
 * activity, button state, saved values, the scene name and captured console output. Every later
 * Play.Begin call within a test starts again from cleared saved values.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ScreenTests
{
	[Fact]
	public void MenuShowsItsAdOnceOpensLinksQuitsAndPlays()
	{
		Play.Begin("Menu");
		// Fetched before Play is clicked, so the later check reads this menu object.
		GameObject loading = Play.Named("Loading");
		Program.Run("wait 0.1");
		Program.Run("click More_Games_Button");
		Program.Run("click Privacy");
		Program.Run("click Game_Quit");

		// Exactly one interstitial line may appear in the log across the wait and every click.
		Assert.Single(Regex.Matches(Play.Logged, "Interstitial .* shown"));
		Assert.Contains("Open URL https://play.google.com/store/apps/developer?id=Example+Studio", Play.Logged);
		Assert.Contains("Open URL http://studio.example/", Play.Logged);
		Assert.True(Engine.Quitting);

		// Quitting only sets a flag here, so the menu still takes the Play click.
		Program.Run("click Play_Button");
		Assert.True(loading.activeInHierarchy);
		Assert.Equal("Garage", Engine.SceneName);
	}

	[Fact]
	public void GarageStepsThroughTheVehiclesWithinItsEnds()
	{
		Play.Begin("Garage");
		Text price = Play.Get<Text>("Price");
		Button next = Play.Get<Button>("Next");
		Program.Run("click P");
		Assert.True(Play.Named("AutoMobile0").activeInHierarchy);
		Assert.Equal("", price.text);
		Assert.True(next.interactable);
		Assert.False(Play.Named("Buy").activeInHierarchy);

		// AutoMobile1 costs 1000 and is not owned yet, so Next stays disabled and Buy is shown.
		Program.Run("click N");
		Assert.False(Play.Named("AutoMobile0").activeInHierarchy);
		Assert.True(Play.Named("AutoMobile1").activeInHierarchy);
		Assert.Equal("1000", price.text);
		Assert.False(next.interactable);
		Assert.True(Play.Named("Buy").activeInHierarchy);

		Program.Run("click N");
		Program.Run("click N");
		Assert.True(Play.Named("AutoMobile2").activeInHierarchy);
		Program.Run("click P");
		Assert.False(Play.Named("AutoMobile2").activeInHierarchy);
		Assert.True(Play.Named("AutoMobile1").activeInHierarchy);
	}

	[Fact]
	public void GarageSellsOnlyWhatTheEarningsCover()
	{
		// 999 is one short of the 1000 price, so neither the earnings nor the AutoMobile11 flag
		// may change.
		Play.Begin("Garage", ("TotalEarning", 999));
		Program.Run("click N");
		Program.Run("click _Buy_Auto");
		Assert.Equal(999, PlayerPrefs.GetInt("TotalEarning"));
		Assert.Equal(0, PlayerPrefs.GetInt("AutoMobile11"));
		Assert.False(Play.Get<Button>("Next").interactable);

		// 1500 − 1000 leaves 500, which shows in both the saved value and its label.
		PlayerPrefs.SetInt("TotalEarning", 1500);
		Program.Run("click _Buy_Auto");
		Assert.Equal(500, PlayerPrefs.GetInt("TotalEarning"));
		Assert.Equal("500", Play.Get<Text>("TotalEarning").text);
		Assert.Equal(1, PlayerPrefs.GetInt("AutoMobile11"));
		Assert.True(Play.Get<Button>("Next").interactable);
		Assert.False(Play.Named("Buy").activeInHierarchy);
	}

	[Fact]
	public void GarageRewardsAndLeaves()
	{
		// Owning AutoMobile11 lets Next leave while the second vehicle is shown, saving its index
		// 1 as Auto, and WatchThis adds 500 to the empty earnings.
		Play.Begin("Garage", ("AutoMobile11", 1));
		Program.Run("click WatchThis");
		Assert.Equal(500, PlayerPrefs.GetInt("TotalEarning"));
		Program.Run("click N");
		Program.Run("click Next");
		Assert.Equal(1, PlayerPrefs.GetInt("Auto"));
		Assert.Equal("EpisodeSelection", Engine.SceneName);

		Play.Begin("Garage");
		Program.Run("click Back");
		Assert.Equal("Menu", Engine.SceneName);
	}

	[Fact]
	public void EpisodesOpenAsUnlockedAndLoadTheGameplay()
	{
		Play.Begin("EpisodeSelection");
		Assert.True(Play.Get<Button>("Episode1").interactable);
		Assert.False(Play.Get<Button>("Episode2").interactable);

		// With no saved count only Episode1 opens, a count of 2 opens Episode2 but not Episode3,
		// and Episode2 loads the scene named Episode1.
		Play.Begin("EpisodeSelection", ("UnlockedEpisodes", 2));
		Assert.True(Play.Get<Button>("Episode2").interactable);
		Assert.False(Play.Get<Button>("Episode3").interactable);
		Program.Run("click Load_Episode_Clicked Episode2");
		Assert.Equal(2, PlayerPrefs.GetInt("CurrentEpisode"));
		Assert.Equal("Episode1", Engine.SceneName);

		Play.Begin("EpisodeSelection", ("UnlockedEpisodes", 3));
		Program.Run("click Load_Episode_Clicked Episode3");
		Assert.Equal(3, PlayerPrefs.GetInt("CurrentEpisode"));

		Play.Begin("EpisodeSelection");
		Program.Run("click Back");
		Assert.Equal("Garage", Engine.SceneName);
	}
}
