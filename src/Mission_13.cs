/*
 * An assassin-type mission that only sets its contract text, ordering the player to kill
 * terrorists, with two consecutive newlines leaving a blank line before the final order.
 */
using UnityEngine;
using MISANOR;

namespace ZENVOVIK
{
    public class Mission_13 : GenericAssassinMission
    {
        public Mission_13()
        {

        }

        protected override void LoadSpecifics()
        {
            descriptionText = "ISIS terrorists really want to";
            descriptionText += "\n";
            descriptionText += " kill us...";
            descriptionText += "\n";
            descriptionText += "\n";
            descriptionText += "KILL'EM ALL!";
            descriptionText += "\n";
        }
    }

}
