// Stand-in for the game's vehicle controller (no physics here): its index and kind, and whether it
// is on the air, plain state that the host sets as physics would.
using UnityEngine;

namespace MISANOR.OneClickCarCreator
{
    public class GenericVehicleController : MonoBehaviour
    {
        public int index = 0;
        public bool isAPlane = false;
        public bool isAnHelicopter = false;
        public bool onTheAir = false;
    }
}
