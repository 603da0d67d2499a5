/*
 * Shows contactOrMoneyObject and gives the player 120 seconds to reach it. At load the object is
 * hidden and moved under the _MISSION_ASSETS container. On the first working frame it is shown,
 * and after that the remaining time is counted down on the HUD each frame. ContactTriggerReached
 * moves the mission to finishing, which hides the object and calls Finish; running out of time
 * calls Fail instead.
 */
using UnityEngine;
using MISANOR;

namespace ZENVOVIK
{
    public class GenericMetContactFindObjectMission : GenericMission
    {
        float counterFinding = 120f;

        public GameObject contactOrMoneyObject;

        /// <summary>
        /// Zero, so the finishing state calls Finish on its first frame.
        /// </summary>
        private float counterBeforeRealFinish = 0f;

        private enum cOwnState
        {
            enablingObjects,
            finding,
            finishing
        };

        cOwnState ownState;


        public GenericMetContactFindObjectMission()
        {

        }

        protected override void LoadGenericSpecifics()
        {
            contactOrMoneyObject.gameObject.SetActive(false);
            contactOrMoneyObject.transform.parent = BasicFunctions.CreateContainerIfNotExists("_MISSION_ASSETS").transform;

        }

        /// <summary>
        /// Acts only during the finding phase, so a trigger reached before the object is shown, or
        /// after finishing has begun, is ignored.
        /// </summary>
        public override void ContactTriggerReached()
        {
            if (ownState == cOwnState.finding)
            {
                ownState = cOwnState.finishing;
            }
        }

        public override void Reset()
        {
            counterBeforeRealFinish = 0f;
            counterFinding = 120f;

            contactOrMoneyObject.gameObject.SetActive(false);

            ownState = cOwnState.enablingObjects;
        }

        protected override void DoWorkingThings()
        {
            switch (ownState)
            {
                case cOwnState.enablingObjects:
                    contactOrMoneyObject.gameObject.SetActive(true);
                    ownState = cOwnState.finding;
                    break;

                case cOwnState.finding:
                    // Fail resets the counter to 120 and makes the mission inactive, so the
                    // decrement below only trims the fresh value. Reset restores it again when
                    // GoToWorkingState next starts the mission.
                    if (counterFinding <= 0f)
                    {
                        InGameHudManagerExtended.INGAME_HUD_MANAGER_EXTENDED.ShowNewRaceInformation("THE CONTACT HAS GONE!", 2f);
                        Fail();
                    }
                    else
                    {
                        InGameHudManagerExtended.INGAME_HUD_MANAGER_EXTENDED.MissionInformationText = "YOU HAVE " + ((int)counterFinding).ToString() + " SECONDS LEFT!";
                    }
                    counterFinding -= Time.deltaTime;
                    break;

                case cOwnState.finishing:
                    if (counterBeforeRealFinish <= 0f)
                    {
                        contactOrMoneyObject.gameObject.SetActive(false);

                        Finish();

                    }
                    counterBeforeRealFinish -= Time.deltaTime;
                    break;
            }
        }
    }

}
