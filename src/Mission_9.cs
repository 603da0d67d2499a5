using ZENVOVIK;
using UnityEngine;

namespace ZENVOVIK
{
	/// <summary>
	/// Gives a GenericAssassinMission a two-line briefing, each line ending in a newline.
	/// </summary>
	public class Mission_9 : GenericAssassinMission 
	{
		public Mission_9()
		{

		}

		protected override void LoadSpecifics()
		{
			descriptionText = "Our battle with Selim is going";
			descriptionText += "\n";
			descriptionText += "to start. DO IT FAST!";
			descriptionText += "\n";
		}
	}
}
