using ZENVOVIK;
using UnityEngine;

namespace ZENVOVIK
{
	/// <summary>
	/// Gives a GenericSimpleStoryMission its story text; LoadSpecifics changes only
	/// descriptionText.
	/// </summary>
	public class StoryMission_116 : GenericSimpleStoryMission 
	{
		public StoryMission_116()
		{
		
		}
		
		protected override void LoadSpecifics()
		{
			descriptionText = "WoW! It was a lot of money!";
			descriptionText += "\n";
			descriptionText += "But there was more there, the";
			descriptionText += "\n";
			descriptionText += "secret location of Yusuf";
			descriptionText += "\n";
			descriptionText += "in Middle East";
			descriptionText += "\n";
			// A second newline in a row leaves an empty line before the closing sentence.
			descriptionText += "\n";
			descriptionText += "It's time to finish";
			descriptionText += "\n";
			descriptionText += "the job...";
			descriptionText += "\n";
		}
	}
}
