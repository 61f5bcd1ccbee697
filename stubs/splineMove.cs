// Stand-in for Simple Waypoint System's path follower (SWS.splineMove): holds the settings that
// the level set-up gives it; there is no path here to move along.
namespace SWS {
	public class splineMove : UnityEngine.MonoBehaviour {
		public float speed;
		public int startPoint;
		public bool reverse;
	}
}
