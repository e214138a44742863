// Stands in for the store asset's vehicle physics: VehicleParent keeps the inputs it is given,
// MobileInputGet passes the touch input that GameManager saves to it each frame while enabled,
// and VehicleMenu is the asset's menu object.
using UnityEngine;

public class VehicleParent : MonoBehaviour
{
	public float accelInput;
	public float brakeInput;
	public float steerInput;

	public void SetAccel(float f)
	{
		accelInput = f;
	}

	public void SetBrake(float f)
	{
		brakeInput = f;
	}

	public void SetSteer(float f)
	{
		steerInput = f;
	}
}

public class MobileInputGet : MonoBehaviour
{
	void Update()
	{
		VehicleParent vehicle = GetComponent<VehicleParent>();
		vehicle.SetAccel(PlayerPrefs.GetFloat("Race"));
		vehicle.SetBrake(PlayerPrefs.GetFloat("Brake"));
		vehicle.SetSteer(PlayerPrefs.GetFloat("steer"));
	}
}

public class VehicleMenu : MonoBehaviour
{
}
