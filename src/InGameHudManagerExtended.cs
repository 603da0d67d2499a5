using UnityEngine;

namespace ZENVOVIK
{
    /// <summary>
    /// The in-game HUD: a timed banner, the running mission's status line and the contract with its
    /// ACCEPT button.
    /// </summary>
    public class InGameHudManagerExtended : MonoBehaviour
    {
        public static InGameHudManagerExtended INGAME_HUD_MANAGER_EXTENDED = null;

        public string MissionInformationText = string.Empty;

        string raceInformationText = string.Empty;
        float raceInformationCounter = 0f;

        void Start()
        {
            INGAME_HUD_MANAGER_EXTENDED = this;
        }

        public void ShowNewRaceInformation(string text, float seconds)
        {
            raceInformationText = text;
            raceInformationCounter = seconds;
        }

        void Update()
        {
            raceInformationCounter -= Time.deltaTime;
        }

        void OnGUI()
        {
            if (raceInformationCounter > 0f)
            {
                GUILayout.Label(raceInformationText);
            }

            if (MissionInformationText != string.Empty)
            {
                GUILayout.Label(MissionInformationText);
            }

            if (MissionManager.MISSION_MANAGER && MissionManager.MISSION_MANAGER.GetWeAreShowingContract())
            {
                GUILayout.Label(MissionManager.MISSION_MANAGER.GetActualMissionText());

                if (GUILayout.Button("ACCEPT"))
                {
                    MissionManager.MISSION_MANAGER.GoToWorkingState();
                }
            }
        }
    }
}
