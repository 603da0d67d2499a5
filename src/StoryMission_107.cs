using ZENVOVIK;
using UnityEngine;

namespace ZENVOVIK
{
	/// <summary>
	/// Supplies the text for a GenericSimpleStoryMission; the only state it touches is
	/// descriptionText, which is rebuilt from scratch.
	/// </summary>
	public class StoryMission_107 : GenericSimpleStoryMission 
	{
		public StoryMission_107()
		{
		}

		protected override void LoadSpecifics()
		{
			descriptionText = "Kate give us Selim's location.";
			descriptionText += "\n";
			descriptionText += "We need to find him the soon";
			descriptionText += "\n";
			descriptionText += "as possible if we really want";
			descriptionText += "\n";
			descriptionText += "to hunt Yusuf...";
			descriptionText += "\n";
		}
	}
}
