/*
 * An assassin-type mission that supplies only contract text warning of more corrupt police sent
 * after the player. The text is built line by line in LoadSpecifics, which Start runs once.
 */
using UnityEngine;
using MISANOR;

namespace ZENVOVIK
{
    public class Mission_15 : GenericAssassinMission
    {
        public Mission_15()
        {

        }

        protected override void LoadSpecifics()
        {
            descriptionText = "More corrupt policemen";
            descriptionText += "\n";
            descriptionText += "has been sent to kill us.";
            descriptionText += "\n";
            descriptionText += "We are near to Yusuf and he";
            descriptionText += "\n";
            descriptionText += "know it...";
            descriptionText += "\n";
        }
    }

}
