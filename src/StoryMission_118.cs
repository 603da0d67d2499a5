using ZENVOVIK;
using UnityEngine;

namespace ZENVOVIK
{
	/// <summary>
	/// Supplies the story text for a GenericSimpleStoryMission; descriptionText is assigned and
	/// then extended phrase by phrase, each phrase followed by a newline.
	/// </summary>
	public class StoryMission_118 : GenericSimpleStoryMission 
	{
		public StoryMission_118()
		{
		
		}
		
		protected override void LoadSpecifics()
		{
			descriptionText = "Yusuf is died. Mission";
			descriptionText += "\n";
			descriptionText += "acomplished. Is time to";
			descriptionText += "\n";
			descriptionText += "return back to our country,";
			descriptionText += "\n";
			descriptionText += "now we are a heroes...";
			descriptionText += "\n";
		}
	}
}
