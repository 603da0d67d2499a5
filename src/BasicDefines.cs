using UnityEngine;

namespace ZENVOVIK
{
    public static class BasicDefines
    {
        /// <summary>
        /// Where hidden markers are parked, far outside the map.
        /// </summary>
        public static readonly Vector3 TOO_FAR_POSITION = new Vector3(100000f, 100000f, 100000f);
    }
}
