/*
 * Each test starts a scene through Play.Begin, some with a CurrentEpisode pair, and drives it with
 * Program.Run commands, so clicks and contacts pass through a frame exactly as at the console. It
 * then checks component fields, PlayerPrefs, which objects are active, Time.timeScale,
 * Engine.SceneName and the text in Play.Logged.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class GameplayTests
{
	[Fact]
	public void TouchButtonsReachTheTruck()
	{
		Play.Begin("Episode1", ("CurrentEpisode", 1));
		VehicleParent truck = Play.Get<VehicleParent>("Truck");
		// Each press runs in its own frame, whose Updates follow the click, so the fields are read
		// after them.
		Program.Run("click RaceDown");
		Program.Run("click BDown");
		Assert.Equal(1, truck.accelInput);
		Assert.Equal(1, truck.brakeInput);
		Program.Run("click ReverseDown");
		Assert.Equal(-1, truck.accelInput);
		Program.Run("click RaceUp");
		Program.Run("click BUp");
		Assert.Equal(0, truck.accelInput);
		Assert.Equal(0, truck.brakeInput);
	}

	[Fact]
	public void PauseFreezesUntilContinueRestartOrMenu()
	{
		Play.Begin("Episode1", ("CurrentEpisode", 1));
		Program.Run("click _Pause");
		Assert.True(Play.Named("PauseScreen").activeInHierarchy);
		// With timeScale at 0, later frames still run, but scaled time and WaitForSeconds stand
		// still.
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("Unity Ads video shown", Play.Logged);
		Program.Run("click _Continue");
		Assert.False(Play.Named("PauseScreen").activeInHierarchy);
		Assert.Equal(1, Time.timeScale);

		Program.Run("click _Pause");
		Program.Run("click _Restart");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Play.Named("PauseScreen").activeInHierarchy);
		Program.Run("click _Pause");
		Program.Run("click _Menu");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("Menu", Engine.SceneName);
	}

	[Fact]
	public void TruckCarriesTheCarToTheDeliveryPoint()
	{
		Play.Begin("Episode1", ("CurrentEpisode", 2));
		Assert.False(Play.Named("Level1").activeInHierarchy);
		Assert.Same(Play.Named("GP2").transform, Play.Get<Arrow>("TruckArrow")._Target);
		int earning = PlayerPrefs.GetInt("Earning");
		Program.Run("enter Truck GP2");
		Assert.Equal(earning + 500, PlayerPrefs.GetInt("Earning"));
		Assert.False(Play.Get<MobileInputGet>("Truck").enabled);
		Assert.Same(Play.Named("Car").transform, Play.Get<EVP.VehicleCameraController>("Main Camera").target);
		// One frame of 0.02 s, after which the car arrow is expected to point at TP.
		Program.Run("wait 0.02");
		Assert.Same(Play.Named("TP").transform, Play.Get<Arrow>("CarArrow")._Target);

		// Reaching the drop point before the car is on the trailer must leave the level running.
		Program.Run("enter Truck DP2");
		Assert.Equal("Episode1", Engine.SceneName);
		Program.Run("enter Car TP");
		Assert.Same(Play.Named("Trailer").transform, Play.Named("Car").transform.parent);
		Assert.True(Play.Get<MobileInputGet>("Truck").enabled);
		Assert.Same(Play.Named("Truck").transform, Play.Get<EVP.VehicleCameraController>("Main Camera").target);
		// Taken before the last contact, whose frame ends by loading GameOver and replacing every
		// object; this reference still reads the old object's active flag.
		GameObject complete = Play.Named("Complete");
		Program.Run("enter Truck DP2");
		Assert.True(complete.activeInHierarchy);
		Assert.Equal("MissionCompleted", PlayerPrefs.GetString("GameOver"));
		Assert.Equal("GameOver", Engine.SceneName);
	}

	[Fact]
	public void BusPicksUpAndDropsPassengers()
	{
		Play.Begin("Episode1", ("CurrentEpisode", 1));
		Rigidbody bus = Play.Get<Rigidbody>("Truck");
		Transform passenger = Play.Named("Passenger1").transform;
		Program.Run("enter Parking Underside");
		Assert.True(bus.isKinematic);
		Assert.True(Play.Named("DropStops").activeInHierarchy);
		Assert.True(Play.Named("Stop1").activeInHierarchy);
		Program.Run("click _Pause");
		// 50 frames with timeScale 0, so the later 3.9 s and 0.2 s count only unpaused time.
		Program.Run("wait 1");
		Program.Run("click _Continue");
		Program.Run("wait 3.9");
		Assert.True(bus.isKinematic);
		Assert.Equal("walk", passenger.GetComponent<Animation>().playing);
		// Passenger1 starts at world (30, 0, 0), 4 units from Target1 at (30, 0, 4).
		Assert.True((Play.Named("Target1").transform.position - passenger.position).magnitude < 0.5f);
		Program.Run("wait 0.2");
		Assert.False(bus.isKinematic);
		Assert.Equal(500, PlayerPrefs.GetInt("TotalEarning"));
		Program.Run("enter Target1 Passenger1");
		Assert.False(passenger.gameObject.activeInHierarchy);

		Program.Run("enter ParkingDrop Underside");
		Program.Run("wait 1.5");
		// Only Passenger5 is built active at the drop stop, so Passenger6 showing while Passenger7
		// does not checks the pace of arrivals.
		Assert.True(Play.Named("Passenger6").activeInHierarchy);
		Assert.False(Play.Named("Passenger7").activeInHierarchy);
		Program.Run("wait 4.5");
		Assert.Equal("MissionCompleted", PlayerPrefs.GetString("GameOver"));
		Assert.Equal("GameOver", Engine.SceneName);
	}

	[Fact]
	public void LeavingTheRoadCrashes()
	{
		Play.Begin("Episode1", ("CurrentEpisode", 1));
		Program.Run("enter LimitOut Underside");
		Assert.Equal("Crashed", PlayerPrefs.GetString("GameOver"));
		Assert.Equal("GameOver", Engine.SceneName);
	}

	[Fact]
	public void GameOverShowsItsAdOnceAndTheMenuLoadsABanner()
	{
		Play.Begin("GameOver");
		Program.Run("wait 0.1");
		// "wait 0.1" runs 5 frames; exactly one show log is expected across them.
		Assert.Single(Regex.Matches(Play.Logged, "Chartboost interstitial shown"));
		Play.Begin("Menu");
		// Checked right after Begin, with no wait command in between.
		Assert.Contains("Banner ca-app-pub-0000000000000000/0000000000 loaded at TopLeft", Play.Logged);
	}
}
