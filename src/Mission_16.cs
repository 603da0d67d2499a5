/*
 * Gives a GenericMetContactFindObjectMission its briefing text; LoadSpecifics only fills
 * descriptionText, and the class adds no other members.
 */
using ZENVOVIK;
using UnityEngine;

namespace ZENVOVIK
{
	public class Mission_16 : GenericMetContactFindObjectMission 
	{
		public Mission_16()
		{

		}

		protected override void LoadSpecifics()
		{
			// Plain assignment starts the string afresh, so the text does not build on any earlier
			// value.
			descriptionText = "We just received the information";
			descriptionText += "\n";
			descriptionText += "from our sources.";
			descriptionText += "\n";
			descriptionText += "Yusuf had a car accident";
			descriptionText += "\n";
			descriptionText += "They were carrying";
			descriptionText += "\n";
			descriptionText += "a lot of money.";
			descriptionText += "\n";
			// The second newline in a row leaves an empty line before the closing instruction.
			descriptionText += "\n";
			descriptionText += "Go to crash point and get it all!";
			descriptionText += "\n";
		}
	}
}
