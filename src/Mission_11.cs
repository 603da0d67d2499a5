/*
 * Uses the avoid-police flow of spawning chasing enemies and waiting until none are alive, and
 * supplies only contract text telling the player to kill every pursuing corrupt officer.
 */
using UnityEngine;
using MISANOR;



namespace ZENVOVIK
{
    public class Mission_11 : GenericAvoidPoliceMission
    {
        public Mission_11()
        {

        }

        protected override void LoadSpecifics()
        {
            descriptionText = "Yusuf has corrupt policemen";
            descriptionText += "\n";
            descriptionText += "following us. We need to kill";
            descriptionText += "\n";
            descriptionText += "all agents or go to prison...";
            descriptionText += "\n";
            descriptionText += "AND PRISON IS NOT A CHOICE!";
            descriptionText += "\n";



        }
    }

}
