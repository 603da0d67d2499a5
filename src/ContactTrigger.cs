using UnityEngine;

namespace ZENVOVIK
{
    /// <summary>
    /// Sits on a find-object mission's contactOrMoneyObject and tells the mission when the player
    /// reaches it.
    /// </summary>
    public class ContactTrigger : MonoBehaviour
    {
        public GenericMission mission;

        void OnTriggerEnter(Collider col)
        {
            if (col.name == "MainCharacter")
            {
                mission.ContactTriggerReached();
            }
        }
    }
}
