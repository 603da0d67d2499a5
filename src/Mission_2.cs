/*
 * Gives a GenericDriveSomethingMission its briefing text and leaves weNeedAPlane untouched, unlike
 * Mission_6, which clears it.
 */
using ZENVOVIK;
using UnityEngine;

namespace ZENVOVIK
{
	public class Mission_2 : GenericDriveSomethingMission 
	{
		public Mission_2()
		{

		}

		protected override void LoadSpecifics()
		{
			descriptionText = "This territory is huge, you need";
			descriptionText += "\n";
			descriptionText += "a plane to move around it.";
			descriptionText += "\n";
			descriptionText += "Take one and enjoy the fly...";
		}
	}
}
