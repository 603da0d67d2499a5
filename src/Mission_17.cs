/*
 * Sets the briefing for a mission derived from GenericAssassinMission; LoadSpecifics builds
 * descriptionText one fragment at a time and touches no other state.
 */
using ZENVOVIK;
using UnityEngine;

namespace ZENVOVIK
{
	public class Mission_17 : GenericAssassinMission 
	{
		public Mission_17()
		{

		}

		protected override void LoadSpecifics()
		{
			descriptionText = "In the car there was more info,";
			descriptionText += "\n";
			descriptionText += "the location of all Yusuf's";
			descriptionText += "\n";
			descriptionText += "main ISIS Guard. These men are";
			descriptionText += "\n";
			descriptionText += "hardly prepared assassins but";
			descriptionText += "\n";
			descriptionText += "we need to kill them all if we";
			descriptionText += "\n";
			descriptionText += "want to finish with Yusuf...";
			// The text ends with a newline too, so each line, including the last, is followed by a
			// separator.
			descriptionText += "\n";
		}
	}
}
