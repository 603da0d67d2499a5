/*
 * Configures a GenericDriveSomethingMission by clearing weNeedAPlane and setting its briefing
 * text.
 */
using ZENVOVIK;
using UnityEngine;

namespace ZENVOVIK
{
	public class Mission_6 : GenericDriveSomethingMission 
	{
		public Mission_6()
		{

		}

		protected override void LoadSpecifics()
		{
			// Set to false here whatever value it held before; Mission_2, the other drive mission,
			// leaves this field alone.
			weNeedAPlane = false;

			descriptionText = "Helicopters are the best way";
			descriptionText += "\n";
			descriptionText += "to fly across the desert. We will";
			descriptionText += "\n";
			descriptionText += "need them to complete few missions";
			descriptionText += "\n";
			descriptionText += "Lucky us someone has left this one";
			descriptionText += "\n";
			descriptionText += "here, abandoned...";
		}
	}
}
