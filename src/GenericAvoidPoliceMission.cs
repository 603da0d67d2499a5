/*
 * Runs a mission phase in which every character in enemyList is revived at this mission's position
 * in chase mode, and the phase completes once none of them is still active and alive. Reset hides
 * the enemies and rewinds a small state machine. DoWorkingThings, called by GenericMission each
 * frame while working, steps from placing the enemies to counting survivors to a delayed finish.
 * That finish hides the enemies again and clears the siren flag that was set when they were
 * placed.
 */
using UnityEngine;
using System.Collections.Generic;

namespace ZENVOVIK
{
    public class GenericAvoidPoliceMission : GenericMission
    {
        public List<MainCharacter> enemyList = new List<MainCharacter>();

        /// <summary>
        /// Seconds the finishing phase waits before calling Finish; Reset restores it to 4.
        /// </summary>
        float counterBeforeRealFinish = 4f;

        private enum cOwnState
        {
            putEnemies,
            lookForEnabledEnemies,
            finishing
        };

        cOwnState ownState;

        public GenericAvoidPoliceMission()
        {

        }

        public override void Reset()
        {
            counterBeforeRealFinish = 4f;
            for (int i = 0; i < enemyList.Count; ++i)
            {
                // Reset hides every enemy, so they appear only when the working phase places them.
                enemyList[i].gameObject.SetActive(false);
            }


            ownState = cOwnState.putEnemies;
        }

        protected override void DoWorkingThings()
        {
            switch (ownState)
            {
                case cOwnState.putEnemies:

                    for (int i = 0; i < enemyList.Count; ++i)
                    {
                        enemyList[i].gameObject.SetActive(true);
                        enemyList[i].Resurrect(false, transform.position);
                        enemyList[i].playerOwnChaseMode = true;
                    }

                    CharacterManager.CHARACTER_MANAGER.specialSirenSituation = true;

                    ownState = cOwnState.lookForEnabledEnemies;

                    break;

                case cOwnState.lookForEnabledEnemies:

                    // An enemy counts as left while its object is active and GetDied is false.
                    // With an empty enemyList the count is 0, so the state moves to finishing at
                    // once.
                    int nObjectsStillLeft = 0;

                    for (int i = 0; i < enemyList.Count; ++i)
                    {
                        if (enemyList[i].gameObject.activeSelf && !enemyList[i].GetDied())
                        {
                            nObjectsStillLeft++;
                        }
                    }

                    if (nObjectsStillLeft == 0)
                    {
                        ownState = cOwnState.finishing;
                    }
                    else
                    {
                        InGameHudManagerExtended.INGAME_HUD_MANAGER_EXTENDED.MissionInformationText = nObjectsStillLeft + " ASSASSINS STILL ALIVE!";
                    }
                    break;

                case cOwnState.finishing:
                    // The counter is tested before it is decremented. With 4 seconds and frames of
                    // 0.02 s, Finish runs after about 200 frames. Finish moves the base state out
                    // of working, so this method stops being called.
                    if (counterBeforeRealFinish <= 0f)
                    {
                        for (int i = 0; i < enemyList.Count; ++i)
                        {
                            enemyList[i].gameObject.SetActive(false);
                        }

                        CharacterManager.CHARACTER_MANAGER.specialSirenSituation = false;

                        Finish();

                    }
                    counterBeforeRealFinish -= Time.deltaTime;
                    break;
            }
        }
    }

}
