using ZENVOVIK;
using UnityEngine;

namespace ZENVOVIK
{
	/// <summary>
	/// Gives a GenericSimpleStoryMission its story text; LoadSpecifics assigns descriptionText and
	/// appends the remaining phrases separated by newlines.
	/// </summary>
	public class StoryMission_103 : GenericSimpleStoryMission 
	{
		public StoryMission_103 ()
		{
		}

		protected override void LoadSpecifics()
		{
			descriptionText = "Contact talk us about a dangerous,";
			descriptionText += "\n";
			descriptionText += "man, Selim. he is the";
			descriptionText += "\n";
			descriptionText += "rigth hand of Yusuf.";
			descriptionText += "\n";
			descriptionText += "If we want to locate Yusuf";
			descriptionText += "\n";
			descriptionText += "we need to find Selim before...";
		}
	}
}
