// Stand-in for the packages the game calls: the car controller (RCCCarCamera, RCCCarControllerV2),
// the waypoint package (SWS.PathManager, SWS.splineMove) and the drag camera (CameraMove). Vehicle
// physics and walking a path are the engine's world and are not rebuilt: these keep only the state
// the scripts set and read.
using UnityEngine;

public class RCCCarCamera : MonoBehaviour
{
	public Transform playerCar;
}

public class RCCCarControllerV2 : MonoBehaviour { }

public class CameraMove : MonoBehaviour
{
	public static bool canDrag;
}

namespace SWS
{
	public class PathManager : MonoBehaviour { }

	public class splineMove : MonoBehaviour
	{
		public PathManager pathContainer;
		public bool paused;

		/// <summary>Nothing walks here, so the pause holds until Resume.</summary>
		public void Pause(float seconds) { paused = true; }
		public void Resume() { paused = false; }
	}
}
