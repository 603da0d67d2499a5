// Stand-in for the game's character controller (movement, animation, shooting are not here): only
// the life and chase state that the mission scripts read. The host lowers life as shots would.
using UnityEngine;

namespace ZENVOVIK
{
    public class MainCharacter : MonoBehaviour
    {
        public float life = 100f;

        public bool playerOwnChaseMode = false;

        public bool GetDied()
        {
            return life <= 0f;
        }

        /// <summary>
        /// Alive again at position; the stand-in has no use for the flag.
        /// </summary>
        public void Resurrect(bool flag, Vector3 position)
        {
            life = 100f;
            transform.position = position;
        }
    }
}
