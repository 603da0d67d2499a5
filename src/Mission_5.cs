/*
 * Gives a GenericStoleAVehicleMission its briefing; LoadSpecifics assigns descriptionText and then
 * appends the remaining lines with newlines between them.
 */
using ZENVOVIK;
using UnityEngine;

namespace ZENVOVIK
{
	public class Mission_5 : GenericStoleAVehicleMission 
	{
		public Mission_5()
		{

		}

		protected override void LoadSpecifics()
		{
			descriptionText = "Contact told us about Selim's";
			descriptionText += "\n";
			descriptionText += "car. There are some documents";
			descriptionText += "\n";
			descriptionText += "inside, can be very helpful..";
			descriptionText += "\n";
			descriptionText += "Follow the arrow on map...";
		}
	}
}
