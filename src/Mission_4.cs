/*
 * Sets the briefing for a GenericAssassinMission by building descriptionText from short phrases
 * joined with newlines.
 */
using ZENVOVIK;
using UnityEngine;

namespace ZENVOVIK
{
	public class Mission_4 : GenericAssassinMission 
	{
		public Mission_4()
		{

		}

		protected override void LoadSpecifics()
		{
			// Starts from assignment, so any previous text is replaced rather than appended to.
			descriptionText = "Yusuf has informed Selim about us.";
			descriptionText += "\n";
			descriptionText += "He has sent a group of terrible";
			descriptionText += "\n";
			descriptionText += "ISIS terrorist behind us.";
			descriptionText += "\n";
			descriptionText += "Kill'em all, there are 99 virgings";
			descriptionText += "\n";
			descriptionText += "waiting for each one of them...";
		}
	}
}
