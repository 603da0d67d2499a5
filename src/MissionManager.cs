/*
 * Collects every GenericMission in the scene at start, sorted by index, gives each a minimap
 * marker, and splits them into always-enabled and deactivable lists. It tracks one current
 * mission, which missions register through SetActualEnabledMission. State queries and
 * GoToWorkingState are forwarded to that mission, with false or an empty string returned when
 * there is none. Each frame it decides which deactivable missions are offered, and it owns the
 * three audio sources that missions play.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

namespace ZENVOVIK
{
    public class MissionManager : MonoBehaviour
    {
        public static MissionManager MISSION_MANAGER = null;

        public GameObject GenericMiniMapIndicatorPrefab;

        public Camera MiniMapCamera;

        public List<GenericMission> missionList = new List<GenericMission>();

        public List<GenericMission> deactivableMissionList = new List<GenericMission>();
        public List<GenericMission> alwaysEnabledMissionList = new List<GenericMission>();

        GenericMission actualEnabledMission = null;

        int maxMissionsAtTheSameTime = 1;

        AudioSource MissionStarted;
        AudioSource MissionCompleted;
        AudioSource GetMoneySound;

        void Start()
        {
            MISSION_MANAGER = this;

            // Saved progress has to exist before the markers and Update read listOfDoneMissions.
            ConfigSaver.LoadIfNotExists();

            // FindObjectsOfType returns only active objects, so any mission inactive at this point
            // is not collected.
            missionList = FindObjectsOfType<GenericMission>().OrderBy(x => x.index).ToList();

            for (int i = 0; i < missionList.Count; ++i)
            {
                missionList[i].LoadIndicator(GenericMiniMapIndicatorPrefab);

                if(missionList[i].alwaysEnabledMission)
                {
                    alwaysEnabledMissionList.Add(missionList[i]);
                }
                else
                {
                    deactivableMissionList.Add(missionList[i]);
                }

                

            }

            MissionStarted = BasicFunctions.GetTransformInChildsByName(transform, "MissionStarted").gameObject.GetComponent < AudioSource>();
            MissionCompleted = BasicFunctions.GetTransformInChildsByName(transform, "MissionCompleted").gameObject.GetComponent < AudioSource>();
            GetMoneySound = BasicFunctions.GetTransformInChildsByName(transform, "GetMoneySound").gameObject.GetComponent<AudioSource>();
        }

        public void PlayMissionStartedSound()
        {
            // Stopping before Play restarts the clip from the beginning if it is already playing.
            MissionStarted.Stop();
            MissionStarted.Play();
        }

        public void PlayMissionCompletedSound()
        {
            MissionCompleted.Stop();
            MissionCompleted.Play();
        }

        public void PlayGetMoneySoundSound()
        {
            GetMoneySound.Stop();
            GetMoneySound.Play();
        }

        /// <summary>
        /// Resets only the current mission's subclass data, not its base state, and then forgets
        /// that mission.
        /// </summary>
        public void Reset()
        {
            if(actualEnabledMission)
            {
                actualEnabledMission.Reset();
            }

            actualEnabledMission = null;
        }

        public void SetActualEnabledMission(GenericMission m)
        {
            actualEnabledMission = m;
        }

        public bool GetWeAreShowingContract()
        {
            if(actualEnabledMission)
            {
                return actualEnabledMission.GetWeAreShowingContract();
            }

            return false;
        }

        public string GetActualMissionText()
        {
            if (actualEnabledMission)
            {
                return actualEnabledMission.GetDescriptionText();
            }

            return string.Empty;
        }

        public void GoToWorkingState()
        {
            if (actualEnabledMission)
            {
                actualEnabledMission.GoToWorkingState();
            }
        }

        public bool GetActualMissionWorking()
        {
            if (actualEnabledMission)
            {
                return actualEnabledMission.GetActualMissionWorking();
            }

            return false;
        }

        void Update()
        {
            int nMissionsActualActiveInCircuit = 0;

            bool bMissionWorking = GetActualMissionWorking();

            for (int i = 0; i < deactivableMissionList.Count; ++i)
            {
                // The list is in index order, so with a limit of 1 the lowest-index undone,
                // inactive mission is offered. Example: with missions 2 and 3 undone and none
                // working, 2 is enabled and 3 falls through and is hidden.
                if (!bMissionWorking &&
                    deactivableMissionList[i].GetToDoMission())
                {
                    if(nMissionsActualActiveInCircuit < maxMissionsAtTheSameTime || deactivableMissionList[i].alwaysEnabledMission)
                    {
                        if (ConfigSaver.CONFIG_SAVER.parameters.listOfDoneMissions[deactivableMissionList[i].index] == 0)
                        {
                            deactivableMissionList[i].missionEnabled = true;
                            deactivableMissionList[i].gameObject.SetActive(true);
                            deactivableMissionList[i].indicator.SetActive(true);

                            if(!deactivableMissionList[i].alwaysEnabledMission)
                            {
                                nMissionsActualActiveInCircuit++;
                            }

                            // continue skips the disabling code below for a mission that was just
                            // enabled.
                            continue;
                        }
                    }
                }

                deactivableMissionList[i].missionEnabled = false;

                // The current mission stays active even when disabled, so a running mission keeps
                // its object, and therefore its Update, alive.
                if (actualEnabledMission && deactivableMissionList[i].index == actualEnabledMission.index)
                {
                    deactivableMissionList[i].gameObject.SetActive(true);
                    deactivableMissionList[i].indicator.SetActive(true);
                }
                else
                {
                    deactivableMissionList[i].gameObject.SetActive(false);
                    deactivableMissionList[i].indicator.SetActive(false);
                }
            }
        }
    }
}
