/*
 * Supplies only the briefing text for a GenericMetContactFindObjectMission; the class adds no
 * other members or state.
 */
using ZENVOVIK;
using UnityEngine;

namespace ZENVOVIK
{
	public class Mission_3 : GenericMetContactFindObjectMission 
	{
		public Mission_3()
		{

		}

		protected override void LoadSpecifics()
		{
			descriptionText = "There is a contact in the town";
			descriptionText += "\n";
			descriptionText += "with important info for us.";
			descriptionText += "\n";
			descriptionText += "Please, met him!";
		}
	}
}
