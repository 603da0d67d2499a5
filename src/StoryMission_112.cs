using ZENVOVIK;
using UnityEngine;

namespace ZENVOVIK
{
	/// <summary>
	/// Sets the story text for a GenericSimpleStoryMission, with phrases joined by newlines.
	/// </summary>
	public class StoryMission_112 : GenericSimpleStoryMission 
	{
		public StoryMission_112()
		{
		}

		protected override void LoadSpecifics()
		{
			descriptionText = "There is a price for our head.";
			descriptionText += "\n";
			descriptionText += "Yusuf wants to kill us personally";
			descriptionText += "\n";
			descriptionText += "and all the resources in the world";
			descriptionText += "\n";
			descriptionText += "will be used for that purpouse.";
			descriptionText += "\n";
			// The repeated newline leaves an empty line between the two parts of the message.
			descriptionText += "\n";
			descriptionText += "We have to take care";
			descriptionText += "\n";
			descriptionText += "more than ever...";
			descriptionText += "\n";
		}
	}
}
