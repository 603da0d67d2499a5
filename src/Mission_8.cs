using ZENVOVIK;
using UnityEngine;

namespace ZENVOVIK
{
	/// <summary>
	/// Sets the briefing for a GenericAssassinMission; LoadSpecifics changes nothing but
	/// descriptionText.
	/// </summary>
	public class Mission_8 : GenericAssassinMission 
	{
		public Mission_8()
		{

		}

		protected override void LoadSpecifics()
		{
			descriptionText = "ISIS terrorists are under alert,";
			descriptionText += "\n";
			descriptionText += "they want to kill us, they want to";
			descriptionText += "\n";
			descriptionText += "take our head out of our body.";
			descriptionText += "\n";
			descriptionText += "They know the area very well,";
			descriptionText += "\n";
			descriptionText += "we need to get special care this";
			// This newline and the next one together put an empty line before the final word.
			descriptionText += "\n";
			descriptionText += "\n";
			descriptionText += "time...";
			descriptionText += "\n";
		}
	}
}
