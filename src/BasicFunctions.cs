using UnityEngine;

namespace ZENVOVIK
{
    public static class BasicFunctions
    {
        /// <summary>
        /// The scene's object of that name, created when there is none.
        /// </summary>
        public static GameObject CreateContainerIfNotExists(string name)
        {
            GameObject container = GameObject.Find(name);
            if (!container)
            {
                container = new GameObject(name);
            }
            return container;
        }

        /// <summary>
        /// The first descendant of parent with that name, searched depth first, or null.
        /// </summary>
        public static Transform GetTransformInChildsByName(Transform parent, string name)
        {
            foreach (Transform child in parent)
            {
                Transform found = child.name == name ? child : GetTransformInChildsByName(child, name);
                if (found)
                {
                    return found;
                }
            }
            return null;
        }
    }
}
