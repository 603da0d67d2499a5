/*
 * A contact mission whose only addition is contract text urging the player to reach a contact who
 * has new information; a doubled newline leaves a blank line.
 */
using UnityEngine;
using MISANOR;

namespace ZENVOVIK
{
    public class Mission_12 : GenericMetContactFindObjectMission
    {
        public Mission_12()
        {

        }

        protected override void LoadSpecifics()
        {
            descriptionText = "Kate want us again, she has";
            descriptionText += "\n";
            descriptionText += "new important information.";
            descriptionText += "\n";
            descriptionText += "\n";
            descriptionText += "Reach her ASAP!";
            descriptionText += "\n";
        }
    }

}
