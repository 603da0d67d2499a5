/*
 * Parks this marker at BasicDefines.TOO_FAR_POSITION once its linked character is inactive or
 * dead, and otherwise leaves the marker's position as it is.
 */
using UnityEngine;


namespace ZENVOVIK
{
    public class AIMiniMapIndicator : MonoBehaviour
    {
        public MainCharacter linkedCharacter;

        void Update()
        {
            if (linkedCharacter.gameObject.activeSelf && !linkedCharacter.GetDied())
            {
                
            }
            else
            {
                // Comparing first means the position is written only once after the character
                // drops out.
                if (transform.position != BasicDefines.TOO_FAR_POSITION)
                {
                    transform.position = BasicDefines.TOO_FAR_POSITION;
                }

            }
        }
    }
}
