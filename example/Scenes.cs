// Builds each scene's objects from the scripts and stand-ins when it loads, with the fields the
// Inspector would set, as shared/scenes.md lists them.
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// Runs inside Engine.Load after the old objects are cleared; creation order here is the order
	/// Find, tag lookups and FindObjectOfType search, so the first match wins. An unknown name only
	/// logs.
	/// </summary>
	public static void Build(string name)
	{
		switch (name)
		{
			case "Splash":
				Make("SplashManager").AddComponent<SplashManager>();
				break;
			case "Menu":
				GameObject menu = Make("MenuManager");
				// AddComponent runs Awake at once on this active object, so fields assigned after
				// it are unset during Awake and seen only from Start on the first frame.
				menu.AddComponent<MenuManager>()._Loading = Make("Loading", null, false);
				menu.AddComponent<BannerCall>();
				break;
			case "Garage":
				Garage();
				break;
			case "EpisodeSelection":
				LevelSelectionManager selection = Make("LevelSelectionManager").AddComponent<LevelSelectionManager>();
				selection._Loading = Make("Loading", null, false);
				selection._Episode_Container = Make("Episodes");
				for (int i = 1; i <= 3; i++)
				{
					// The three episode buttons start not interactable.
					Make("Episode" + i, selection._Episode_Container.transform).AddComponent<Button>().interactable = false;
				}
				break;
			case "Episode1":
				Episode();
				break;
			case "GameOver":
				Make("GameOver").AddComponent<BoostCall>();
				break;
			default:
				Debug.Log("No scene named " + name);
				break;
		}
	}

	static GameObject Make(string name, Transform parent = null, bool active = true, string tag = "Untagged")
	{
		GameObject made = new GameObject(name);
		// The parent setter keeps world position, so a new child stays at the world origin: under
		// Stop1 at x 30 its localPosition becomes x -30 unless Place overwrites it.
		made.transform.parent = parent;
		made.SetActive(active);
		made.tag = tag;
		return made;
	}

	static GameObject Place(GameObject made, float x, float z)
	{
		// Sets the position relative to the parent at ground height; world positions add up along
		// the parents.
		made.transform.localPosition = new Vector3(x, 0, z);
		return made;
	}

	static void Garage()
	{
		Garage_Manager garage = Make("Garage_Manager").AddComponent<Garage_Manager>();
		garage._Loading = Make("Loading", null, false);
		garage._Buy = Make("Buy");
		garage._Next = Make("Next");
		garage._Next.AddComponent<Button>();
		GameObject total = Make("TotalEarning");
		garage._TotalEarning = total.AddComponent<Text>();
		total.AddComponent<Animation>();
		garage._Curent_Auto_Price = Make("Price").AddComponent<Text>();
		garage._Specs = Make("Specs");
		garage._Container = Make("Container");
		for (int i = 0; i < 3; i++)
		{
			// Only AutoMobile0 starts active.
			Make("AutoMobile" + i, garage._Container.transform, i == 0);
		}
		garage._BusBodyMat = new Material();
	}

	static void Episode()
	{
		GameManager game = Make("GameManager").AddComponent<GameManager>();
		game._Pause_Screen = Make("PauseScreen", null, false);
		game.Loading = Make("Loading", null, false);
		// Tagged so Camera.main, the first active MainCamera object, finds it.
		GameObject camera = Make("Main Camera", null, true, "MainCamera");
		camera.AddComponent<Camera>();
		EVP.VehicleCameraController follow = camera.AddComponent<EVP.VehicleCameraController>();
		Transform vehicleMenu = Make("VehicleMenu").AddComponent<VehicleMenu>().transform;
		Make("Controls", vehicleMenu);
		Make("Complete", Make("Panels", vehicleMenu).transform, false);
		Transform levels = Make("Levels").transform;
		for (int i = 1; i <= 3; i++)
		{
			// All levels start inactive; GP i sits at world x 10i, z 20 (GP2 at 20, 20) with its
			// collider on, while DP i, at x -10i, has its collider off.
			Transform level = Make("Level" + i, levels, false).transform;
			Place(Make("GP" + i, level, true, "GP"), 10 * i, 20).AddComponent<BoxCollider>();
			Place(Make("DP" + i, level, true, "DP"), -10 * i, 20).AddComponent<BoxCollider>().enabled = false;
		}

		GameObject truck = Make("Truck", null, true, "P");
		truck.AddComponent<Rigidbody>();
		truck.AddComponent<VehicleParent>();
		truck.AddComponent<MobileInputGet>();
		truck.AddComponent<TriggerCheck>();
		Make("TruckArrowMesh", Make("TruckArrow", truck.transform).AddComponent<Arrow>().transform).AddComponent<MeshRenderer>();
		// Carries the Underside tag and a collider, so it can be the other object in enter
		// commands.
		Make("Underside", truck.transform, true, "Underside").AddComponent<BoxCollider>();
		Make("StopArrow", truck.transform).AddComponent<LookTar>();
		follow.target = truck.transform;

		GameObject trailer = Place(Make("Trailer", null, true, "T"), 0, -8);
		trailer.AddComponent<Rigidbody>();
		Make("RampCover", Make("Ramp", trailer.transform).AddComponent<Animation>().transform);
		// TP ends at world z -11: the trailer's -8 plus its local -3.
		Place(Make("TP", trailer.transform, true, "TP"), 0, -3).AddComponent<BoxCollider>();

		GameObject car = Place(Make("Car", null, true, "CTT"), 5, 25);
		car.AddComponent<Rigidbody>();
		car.AddComponent<EVP.VehicleStandardInput>().enabled = false;
		// The car starts with its keyboard input and TriggerCheck1 disabled.
		car.AddComponent<TriggerCheck1>().enabled = false;
		Make("CarArrowMesh", Make("CarArrow", car.transform).AddComponent<Arrow>().transform).AddComponent<MeshRenderer>();

		game._Pickup_Stops = Make("PickupStops");
		// Stop returns the parking object, so the sign becomes a child of Parking, both left at
		// the world origin.
		Make("ParkingSign", Stop(game._Pickup_Stops.transform, 1, "Parking").transform);
		// Drop stops start under an inactive root.
		game._Drop_Stops = Make("DropStops", null, false);
		Stop(game._Drop_Stops.transform, 2, "ParkingDrop");
		GameObject limit = Make("LimitOut");
		limit.AddComponent<BoxCollider>();
		limit.AddComponent<LimitOut>();
	}

	/// <summary>
	/// Stop n: its target a few units from four passengers, then the parking trigger. At a drop
	/// stop only the first passenger is shown.
	/// </summary>
	static GameObject Stop(Transform stops, int n, string parkingName)
	{
		// Stop n sits at world x 30n under its root at the origin; its target is 4 units along z.
		Transform stop = Place(Make("Stop" + n, stops), 30 * n, 0).transform;
		GameObject target = Place(Make("Target" + n, stop), 0, 4);
		target.AddComponent<BoxCollider>();
		target.AddComponent<TargetEntered>();
		for (int i = 0; i < 4; i++)
		{
			// Passengers are numbered 4n-3 to 4n and spaced 1 apart along x: Stop1 holds
			// Passenger1 to 4 at x 30 to 33, 4 units from Target1; Stop2 holds 5 to 8, with only
			// Passenger5 active.
			GameObject passenger = Place(Make("Passenger" + (4 * n + i - 3), stop, n == 1 || i == 0, "People"), i, 0);
			passenger.AddComponent<BoxCollider>();
			passenger.AddComponent<Animation>();
		}
		GameObject parking = Make(parkingName, stop);
		parking.AddComponent<BoxCollider>();
		parking.AddComponent<ParkingManager>();
		return parking;
	}
}
