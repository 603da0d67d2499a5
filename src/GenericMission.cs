/*
 * Base component for a mission placed in the scene as a trigger. When the player enters it while
 * the mission is enabled and not yet done, it becomes the MissionManager's current mission and
 * walks a state machine from inactive through showing the contract, working, finishing and paying,
 * to done. Subclasses hook in through LoadGenericSpecifics, LoadSpecifics, Reset and
 * DoWorkingThings (called every frame while working), and end that phase with Finish or Fail.
 * Completion adds missionPayment to the saved cash, marks index as done and saves, then may start
 * linkedMission. Each frame it also places a minimap marker toward the mission.
 */
using UnityEngine;
using MISANOR;

namespace ZENVOVIK
{
    public class GenericMission : MonoBehaviour
    {
        /// <summary>
        /// Serves as the slot in listOfDoneMissions and as MissionManager's sort key; LoadIndicator
        /// turns it into a letter, so 1 shows A.
        /// </summary>
        public int index = -1;
        public int missionPayment = 500;
        public bool mainStoryMission = true;
        public bool missionEnabled = false;
        public bool hasIndicator = true;
        public bool startingTextOn = true;
        public bool startingSoundOn = true;

        /// <summary>
        /// When true, finishing and paying each complete on their first frame, with no sounds or
        /// HUD messages.
        /// </summary>
        public bool superSimpleMission = false;

        public bool missionForcedEnabled = false;
        public bool alwaysEnabledMission = false;

        protected string descriptionText = "KILL SOMETHING";

        public GenericMission linkedMission = null;

        public enum cState
        {
            inactive,
            initialising,
            showingContract,
            working,
            finishing,
            paying,
            done
        }

        public cState state = cState.inactive;

        /// <summary>
        /// Shared by the finishing and paying states, each of which waits 2 seconds on it.
        /// </summary>
        private float counterFinishingAndPaying = 2f;
        /// <summary>
        /// Counted down while the contract is shown, but reaching zero changes nothing here;
        /// leaving that state depends on GoToWorkingState.
        /// </summary>
        private float showingContractCounter = 0f;

        public GameObject indicator = null;
        TextMesh indicatorText = null;

        GenericSplineFunction splineForVisuals = null;

        void Start()
        {
            // Three-point spline over the object's scale: from its starting value, up to 1.5 times
            // that value, and back.
            splineForVisuals = new GenericSplineFunction();
            splineForVisuals.AddPoint(transform.localScale, false);
            splineForVisuals.AddPoint(1.5f * transform.localScale, false);
            splineForVisuals.AddPoint(transform.localScale, true);


            // Subclass setup runs before Reset because subclass Reset methods use values captured
            // here, such as a vehicle's starting pose.
            LoadGenericSpecifics();
            LoadSpecifics();
            Reset();
        }

        protected virtual void LoadGenericSpecifics()
        {

        }

        protected virtual void LoadSpecifics()
        {

        }

        public virtual void ContactTriggerReached()
        {

        }

        void OnTriggerEnter(Collider col)
        {
            // The collider is matched by object name only.
            if (col.name == "MainCharacter" && missionEnabled)
            {
                InitialiseMissionIfIsPossible(false);
            }

        }

        void InitialiseMissionIfIsPossible(bool force)
        {
            // A mission starts only if it is not marked done, is inactive, and a MissionManager
            // exists. force, used for linked missions, skips only the check that another mission
            // is already running.
            if (ConfigSaver.CONFIG_SAVER.parameters.listOfDoneMissions[index] == 0 &&
                state == cState.inactive &&
                MissionManager.MISSION_MANAGER)
            {
                if (!MissionManager.MISSION_MANAGER.GetActualMissionWorking() || force)
                {
                    // Replaces the manager's current mission; the previous mission's state is left
                    // as it was.
                    MissionManager.MISSION_MANAGER.SetActualEnabledMission(this);
                    state = cState.initialising;
                }


            }
        }

        public string GetDescriptionText()
        {
            return descriptionText;
        }

        public bool GetToDoMission()
        {
            return state == cState.inactive;
        }

        public bool GetWeAreShowingContract()
        {
            return state == cState.showingContract;
        }

        public bool GetWeAreInsideAMission()
        {
            return state != cState.inactive && state != cState.done;
        }

        /// <summary>
        /// Unlike Finish, this keeps the current counterFinishingAndPaying and HUD text.
        /// </summary>
        protected void MissionFinished()
        {
            state = cState.finishing;
        }

        public virtual void Reset()
        {

        }

        public void LoadIndicator(GameObject indicatorPrefab)
        {
            // The copy is parented under _MISSIONS_INDICATORS, its own renderer is disabled and it
            // is tinted blue; Update positions it each frame.
            indicator = Instantiate(indicatorPrefab);

            GameObject m_indicatorsContainer = BasicFunctions.CreateContainerIfNotExists("_MISSIONS_INDICATORS");
            indicator.transform.parent = m_indicatorsContainer.transform;

            indicator.GetComponent<Renderer>().enabled = false;
            indicator.GetComponent<Renderer>().material.color = Color.blue;

            indicatorText = BasicFunctions.GetTransformInChildsByName(indicator.transform, "TextIndicator").GetComponent<TextMesh>();
            // Example: index 3 gives 'A' + 2, which is C.
            indicatorText.text = ((char)('A' + (index - 1))).ToString();
            indicatorText.fontStyle = FontStyle.Bold;
            indicatorText.color = Color.blue;
        }

        public void GoToWorkingState()
        {
            // Ignored unless the contract is showing. Reset runs before the state change, so the
            // subclass starts working from fresh values.
            if (state == cState.showingContract)
            {
                if (startingTextOn && InGameHudManagerExtended.INGAME_HUD_MANAGER_EXTENDED)
                {
                    InGameHudManagerExtended.INGAME_HUD_MANAGER_EXTENDED.ShowNewRaceInformation("MISSION STARTED!", 2f);
                }
                Reset();
                state = cState.working;
            }
        }

        public bool GetActualMissionWorking()
        {
            return state != cState.inactive && state != cState.done;
        }

        public void Finish()
        {
            InGameHudManagerExtended.INGAME_HUD_MANAGER_EXTENDED.MissionInformationText = string.Empty;
            // Restarts the 2-second delay that finishing and then paying each wait.
            counterFinishingAndPaying = 2f;
            state = cState.finishing;
        }

        public void Fail()
        {
            InGameHudManagerExtended.INGAME_HUD_MANAGER_EXTENDED.ShowNewRaceInformation("MISSION FAILED!", 4f);
            InGameHudManagerExtended.INGAME_HUD_MANAGER_EXTENDED.MissionInformationText = string.Empty;
            // Reset followed by inactive lets the player trigger the mission again;
            // listOfDoneMissions is left untouched.
            Reset();
            state = cState.inactive;
        }

        void Update()
        {
            //Update minimap indicator
            if (indicator && hasIndicator && state == cState.inactive && ConfigSaver.CONFIG_SAVER.parameters.listOfDoneMissions[index] == 0)
            {
                // The trigger and marker are shown only while no mission is working and the
                // manager has enabled this one; otherwise both are hidden and the marker is parked
                // far away.
                if (MissionManager.MISSION_MANAGER && !MissionManager.MISSION_MANAGER.GetActualMissionWorking() && missionEnabled)
                {
                    GetComponent<Renderer>().enabled = true;
                    GetComponent<Collider>().enabled = true;

                    if (indicator && CharacterManager.CHARACTER_MANAGER)
                    {
                        Transform m_mainCharacter = CharacterManager.CHARACTER_MANAGER.GetActualMainCharacterTransform();

                        float fDistance = 25f;

                        // Within 25 units the marker stands over the mission's spot, at height
                        // 400.
                        if (Vector3.Distance(transform.position, m_mainCharacter.position) < fDistance)
                        {
                            Vector3 m_pos = transform.position;
                            m_pos.y = 400f;
                            indicator.transform.position = m_pos;
                        }
                        else
                        {
                            // Farther away, the marker is clamped to 25 units from the player
                            // along the direction to the mission. Example: a mission 100 units due
                            // east puts the marker 25 units east of the player.
                            Vector3 m_diff = (transform.position - m_mainCharacter.position).normalized;
                            Vector3 m_iconPosition = m_mainCharacter.position + fDistance * m_diff;

                            m_iconPosition.y = 400;
                            indicator.transform.position = m_iconPosition;
                        }
                        // Turns the marker about Y to follow the minimap camera's heading, offset
                        // by 180 degrees.
                        indicator.transform.rotation = Quaternion.Euler(0f, -180f + MissionManager.MISSION_MANAGER.MiniMapCamera.transform.eulerAngles.y, 0f);
                    }





                }
                else
                {
                    // Comparing with the parked position keeps the hide work from repeating every
                    // frame.
                    if (indicator.transform.position != BasicDefines.TOO_FAR_POSITION)
                    {
                        GetComponent<Renderer>().enabled = false;
                        GetComponent<Collider>().enabled = false;

                        indicator.transform.position = BasicDefines.TOO_FAR_POSITION;
                    }
                }
            }
            else
            {
                if (indicator && indicator.transform.position != BasicDefines.TOO_FAR_POSITION)
                {
                    GetComponent<Renderer>().enabled = false;
                    GetComponent<Collider>().enabled = false;

                    indicator.transform.position = BasicDefines.TOO_FAR_POSITION;
                }
            }

            switch (state)
            {
                case cState.inactive:

                    break;
                case cState.initialising:

                    // Initialising lasts one frame: it arms the contract timer, plays the start
                    // sound only if both sound and text are on, and moves on.
                    showingContractCounter = 2f;


                    if (startingSoundOn && startingTextOn)
                    {
                        MissionManager.MISSION_MANAGER.PlayMissionStartedSound();
                    }

                    state = cState.showingContract;
                    break;

                case cState.showingContract:

                    if (showingContractCounter <= 0f)
                    {

                    }

                    showingContractCounter -= Time.deltaTime;

                    break;


                case cState.working:

                    DoWorkingThings();

                    break;

                case cState.finishing:

                    // With the 2 s delay, finishing waits about 2 s and paying another 2 s, so a
                    // normal mission reaches done about 4 s after Finish.
                    if (counterFinishingAndPaying <= 0f || superSimpleMission)
                    {
                        if (!superSimpleMission && InGameHudManagerExtended.INGAME_HUD_MANAGER_EXTENDED)
                        {
                            MissionManager.MISSION_MANAGER.PlayMissionCompletedSound();
                            InGameHudManagerExtended.INGAME_HUD_MANAGER_EXTENDED.ShowNewRaceInformation("MISSION COMPLETED!", 4f);
                        }

                        counterFinishingAndPaying = 2f;
                        state = cState.paying;
                    }

                    counterFinishingAndPaying -= Time.deltaTime;

                    break;

                case cState.paying:

                    if (counterFinishingAndPaying <= 0f || superSimpleMission)
                    {
                        if (!superSimpleMission && InGameHudManagerExtended.INGAME_HUD_MANAGER_EXTENDED)
                        {
                            MissionManager.MISSION_MANAGER.PlayGetMoneySoundSound();
                            InGameHudManagerExtended.INGAME_HUD_MANAGER_EXTENDED.ShowNewRaceInformation("You get " + missionPayment + "$", 4f);
                        }

                        // Cash, the done flag and the save happen once, on the frame paying
                        // completes. After that the mission fails the start check.
                        ConfigSaver.CONFIG_SAVER.parameters.actualTotalCash += missionPayment;
                        ConfigSaver.CONFIG_SAVER.parameters.listOfDoneMissions[index] = 1;
                        ConfigSaver.CONFIG_SAVER.SaveConfig();

                        if (linkedMission)
                        {
                            // force is needed because this mission is still in paying, so the
                            // manager still reports a mission working. The linked mission then
                            // becomes the manager's current mission.
                            linkedMission.InitialiseMissionIfIsPossible(true);
                        }

                        state = cState.done;
                    }

                    counterFinishingAndPaying -= Time.deltaTime;

                    break;

                case cState.done:

                    break;
            }
        }

        protected virtual void DoWorkingThings()
        {

        }
    }
}
