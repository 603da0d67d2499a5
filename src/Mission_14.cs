/*
 * A vehicle-theft mission whose LoadSpecifics only sets contract text about taking a car that
 * holds information, leaving every step to GenericStoleAVehicleMission; this text has no trailing
 * newline.
 */
using UnityEngine;
using MISANOR;
using MISANOR.OneClickCarCreator;

namespace ZENVOVIK
{
    public class Mission_14 : GenericStoleAVehicleMission
    {
        public Mission_14()
        {

        }

        protected override void LoadSpecifics()
        {
            descriptionText = "There is another car that belongs";
            descriptionText += "\n";
            descriptionText += "to ISIS organisation. Kate";
            descriptionText += "\n";
            descriptionText += "says there is new information about";
            descriptionText += "\n";
            descriptionText += "Yusuf inside. We need to stole the car...";
        }
    }

}
