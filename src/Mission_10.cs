/*
 * A find-the-object mission whose contract text describes a lost plane and its cash in the desert
 * and asks the player to recover them. The lines are joined with newlines, including a trailing
 * one. The 120-second search and the object handling come from GenericMetContactFindObjectMission.
 */
using UnityEngine;
using MISANOR;

namespace ZENVOVIK
{
    public class Mission_10 : GenericMetContactFindObjectMission
    {
        public Mission_10()
        {

        }

        protected override void LoadSpecifics()
        {
            descriptionText = "Selim was preparing a travel";
            descriptionText += "\n";
            descriptionText += "to carry a lot of money cash for";
            descriptionText += "\n";
            descriptionText += "ISIS terrorists in other areas.";
            descriptionText += "\n";
            descriptionText += "With Selim dead money and plane";
            descriptionText += "\n";
            descriptionText += "are lost in the desert. Find the place";
            descriptionText += "\n";
            descriptionText += "and get all the cash for better bussiness...";
            descriptionText += "\n";

        }
    }

}
