// Stand-in for Unity's Standard Assets: the car's controller, audio and input, which GamePlay finds by name and enables.
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput {
	public static class CrossPlatformInputManager { }
}

namespace UnityStandardAssets.Vehicles.Car {
	/// <summary>
	/// Empty here: unlike Standard Assets' CarController, this one never moves the car.
	/// </summary>
	public class CarController : MonoBehaviour { }
	public class CarAudio : MonoBehaviour { }
	public class CarUserControl : MonoBehaviour { }
}
