/*
 * Supplies the short briefing for a GenericMetContactFindObjectMission; descriptionText is the
 * only field set.
 */
using ZENVOVIK;
using UnityEngine;

namespace ZENVOVIK
{
	public class Mission_7 : GenericMetContactFindObjectMission 
	{
		public Mission_7()
		{

		}

		protected override void LoadSpecifics()
		{
			descriptionText = "Kate, our old love is in the area.";
			descriptionText += "\n";
			descriptionText += "She has some information for us...";
			descriptionText += "\n";
		}
	}
}
