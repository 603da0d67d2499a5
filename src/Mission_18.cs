/*
 * Supplies the briefing for another GenericAssassinMission; descriptionText is the only field
 * LoadSpecifics changes.
 */
using ZENVOVIK;
using UnityEngine;

namespace ZENVOVIK
{
	public class Mission_18 : GenericAssassinMission 
	{
		public Mission_18()
		{

		}

		protected override void LoadSpecifics()
		{
			// Assignment resets the text; each following += appends either one phrase or one
			// newline.
			descriptionText = "Yusuf was hidden in the desert,";
			descriptionText += "\n";
			descriptionText += "the place he better knows and";
			descriptionText += "\n";
			descriptionText += "getting protection from his.";
			descriptionText += "\n";
			descriptionText += "men. Finish him and destroy";
			descriptionText += "\n";
			descriptionText += "the enemy of all the nations";
			descriptionText += "\n";
			descriptionText += "in the world!";
			descriptionText += "\n";
		}
	}
}
