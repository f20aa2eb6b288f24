// Stand-ins for the vehicle kits whose parts a wrecked enemy loses: empty components, no driving.
using UnityEngine;

public class VehicleControl : MonoBehaviour { }
public class VehicleDamage : MonoBehaviour { }
public class PoliceLights : MonoBehaviour { }

namespace UnityStandardAssets.Vehicles.Car
{
	public class CarAudio : MonoBehaviour { }
	public class CarAIControl : MonoBehaviour { }
	public class CarController : MonoBehaviour { }
}

namespace UnityStandardAssets.Utility
{
	public class WaypointProgressTracker : MonoBehaviour { }
}
