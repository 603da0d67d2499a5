/*
 * An assassin-type mission whose LoadSpecifics, run once at start before Reset, sets a three-line
 * contract text ordering the player to kill a terrorist.
 */
using UnityEngine;
using MISANOR;

namespace ZENVOVIK
{
    public class Mission_1 : GenericAssassinMission
    {
        public Mission_1()
        {

        }

        protected override void LoadSpecifics()
        {
            descriptionText = "Yusuf knows about us and has sent";
            descriptionText += "\n";
            descriptionText += "a terrorist.";
            descriptionText += "\n";
            descriptionText += "Kill him!";

        }
    }

}
