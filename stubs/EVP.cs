// Stands in for the store asset's vehicle camera and keyboard input: the camera sits on its target
// each frame; the input is only switched on and off.
using UnityEngine;

namespace EVP
{
	public class VehicleCameraController : MonoBehaviour
	{
		public Transform target;

		void Update()
		{
			if (target)
			{
				transform.position = target.position;
			}
		}
	}

	public class VehicleStandardInput : MonoBehaviour
	{
	}
}
