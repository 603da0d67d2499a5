/*
 * Builds a mission directly on GenericMission that sets a welcome briefing. DoWorkingThings counts
 * counterBeforeRealFinish down by frame time and calls Finish once four seconds have passed. Reset
 * restores that four-second countdown.
 */
using ZENVOVIK;
using UnityEngine;

namespace ZENVOVIK
{
	public class StoryMission_100 : GenericMission 
	{
		/// <summary>
		/// Seconds left before Finish is called. At 60 frames per second, about 240 DoWorkingThings
		/// calls pass before it reaches zero.
		/// </summary>
		float counterBeforeRealFinish = 4f;

		public StoryMission_100() 
		{
		}

		protected override void LoadSpecifics()
		{
			descriptionText = "Welcome to Deserted San Andreas..";
			descriptionText += "\n";
			descriptionText += "ISIS head is in region";
			descriptionText += "\n";
			descriptionText += "Your mission is to find him and";
			descriptionText += "\n";
			descriptionText += "just finish him.. Good Luck.. ";
			descriptionText += "\n";
			descriptionText += "\n";
			descriptionText += "Hard land, a lot of things to";
			descriptionText += "\n";
			descriptionText += "discover, a lot of things";
			descriptionText += "\n";
			descriptionText += "to kill us...";
		}

		/// <summary>
		/// Only the countdown is restored; descriptionText keeps whatever LoadSpecifics assigned.
		/// </summary>
		public override void Reset()
		{
			counterBeforeRealFinish = 4f;
		}

		protected override void DoWorkingThings()
		{
			// Checked before subtracting, so Finish runs on the first call after the 4 seconds.
			if (counterBeforeRealFinish <= 0)
			{
				Finish();
			}
			
			counterBeforeRealFinish -= Time.deltaTime;
		}
	}
}
