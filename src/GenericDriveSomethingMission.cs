/*
 * Requires the player to stay airborne for more than 22 continuous seconds, in a plane or, when
 * weNeedAPlane is false, in a helicopter. Each working frame it asks CharacterManager whether the
 * driven vehicle is of the right kind and in the air. While it is, the count rises and the whole
 * seconds are shown on the HUD. Leaving the air after more than one second fails the mission; a
 * shorter hop only restarts the count.
 */
using UnityEngine;
using MISANOR;

namespace ZENVOVIK
{
    public class GenericDriveSomethingMission : GenericMission
    {
        float counterBeforeRealFinish = 4f;

        protected bool weNeedAPlane = true;

        private enum cOwnState
        {
            flying,
            finishing
        };

        cOwnState ownState;
        float counterFliying = 0f;

        public GenericDriveSomethingMission()
        {

        }

        public override void Reset()
        {
            // Zero here means the finishing state calls Finish on its first frame.
            counterBeforeRealFinish = 0f;
            counterFliying = 0f;


            ownState = cOwnState.flying;
        }

        protected override void DoWorkingThings()
        {
            switch (ownState)
            {
                case cOwnState.flying:

                    bool weAreFlying = false;

                    if (weNeedAPlane)
                    {
                        weAreFlying = CharacterManager.CHARACTER_MANAGER.GetActualDrivedCarIsAPlane() && CharacterManager.CHARACTER_MANAGER.GetActualDrivedCardIsOnTheAir();
                    }
                    else
                    {
                        weAreFlying = CharacterManager.CHARACTER_MANAGER.GetActualDrivedCarIsAnHelicopter() && CharacterManager.CHARACTER_MANAGER.GetActualDrivedCardIsOnTheAir();
                    }

                    if (weAreFlying)
                    {
                        InGameHudManagerExtended.INGAME_HUD_MANAGER_EXTENDED.MissionInformationText = ((int)counterFliying).ToString() + " SECONDS FLYING!";
                        counterFliying += Time.deltaTime;
                    }
                    else
                    {
                        // Example: landing at 0.8 s only zeroes the counter. Landing at 5 s calls
                        // Fail, which resets the mission and sets it inactive; the counter is
                        // zeroed afterwards as well.
                        if (counterFliying > 1f)
                        {
                            InGameHudManagerExtended.INGAME_HUD_MANAGER_EXTENDED.ShowNewRaceInformation("NOT ENOUGH TIME!", 2f);
                            Fail();
                        }
                        counterFliying = 0f;
                    }

                    // Checked after the increment, so the switch happens on the first frame the
                    // count passes 22 s.
                    if (counterFliying > 22f)
                    {
                        ownState = cOwnState.finishing;
                    }
                    break;

                case cOwnState.finishing:
                    if (counterBeforeRealFinish <= 0f)
                    {

                        Finish();

                    }
                    counterBeforeRealFinish -= Time.deltaTime;
                    break;
            }
        }
    }

}
