/*
 * Asks the player to take one specific vehicle, drive it more than 600 units from where it
 * started, get out, and move more than 100 units from where they left it. After that the vehicle
 * is deactivated and the mission finishes. The vehicle's starting pose is captured once at load
 * and restored by each Reset. CarPlaceIndicator is shown only until the player is in that vehicle.
 * Each working frame, progress is read from CharacterManager by comparing the current vehicle
 * index with genericVehicle.index.
 */
using UnityEngine;
using MISANOR;
using MISANOR.OneClickCarCreator;

namespace ZENVOVIK
{
    public class GenericStoleAVehicleMission : GenericMission
    {
        public GenericVehicleController genericVehicle;
        public GameObject CarPlaceIndicator;

        private enum cOwnState
        {
            enableVehicle,
            driveVehicleFar,
            leaveTheCar,
            runFromTheCar,
            finishing
        };

        cOwnState ownState;

        /// <summary>
        /// Captured in LoadGenericSpecifics. The 600-unit check is measured from this point, not
        /// from where the player got in.
        /// </summary>
        Vector3 vehicleBasePosition = Vector3.zero;
        Quaternion vehicleBaseRotation = Quaternion.identity;
        /// <summary>
        /// The player's position on the frame they left the vehicle; the 100-unit run is measured
        /// from here.
        /// </summary>
        Vector3 vehicleLeavePosition = Vector3.zero;


        public GenericStoleAVehicleMission()
        {

        }

        protected override void LoadGenericSpecifics()
        {
            vehicleBasePosition = genericVehicle.transform.position;
            vehicleBaseRotation = genericVehicle.transform.rotation;
        }

        public override void Reset()
        {
            // Restoring the captured pose means a retry after Fail starts with the vehicle back
            // where it was placed.
            CarPlaceIndicator.SetActive(false);

            genericVehicle.transform.position = vehicleBasePosition;
            genericVehicle.transform.rotation = vehicleBaseRotation;

            ownState = cOwnState.enableVehicle;
        }

        protected override void DoWorkingThings()
        {
            switch(ownState)
            {
                case cOwnState.enableVehicle:
                    CarPlaceIndicator.SetActive(true);
                    ownState = cOwnState.driveVehicleFar;
                    break;
                case cOwnState.driveVehicleFar:
                    // There are three cases. In the right vehicle, the HUD shows the distance in
                    // whole units until it passes 600. In another vehicle, it shows a warning. On
                    // foot, it prompts the player to find the vehicle.
                    if (CharacterManager.CHARACTER_MANAGER.GetWeAreInsideThecar() &&
                        CharacterManager.CHARACTER_MANAGER.GetActualDrivedCarIndex() == genericVehicle.index)
                    {
                        CarPlaceIndicator.SetActive(false);
                        
                        float fDistance = Vector3.Distance(CharacterManager.CHARACTER_MANAGER.GetActualMainCharacterTransform().position, vehicleBasePosition);

                        // Example: at 640 units the state moves on; at 599.7 the HUD shows 599m.
                        if (fDistance > 600f)
                        {
                            ownState = cOwnState.leaveTheCar;
                        }
                        else
                        {
                            InGameHudManagerExtended.INGAME_HUD_MANAGER_EXTENDED.MissionInformationText = ((int)fDistance).ToString() + "m";
                        }
                        
                    }
                    else
                        if (CharacterManager.CHARACTER_MANAGER.GetWeAreInsideThecar())
                    {
                        InGameHudManagerExtended.INGAME_HUD_MANAGER_EXTENDED.MissionInformationText = "THIS IS NOT THE VEHICLE!";
                    }
                    else
                    {

                        InGameHudManagerExtended.INGAME_HUD_MANAGER_EXTENDED.MissionInformationText = "FIND THE VEHICLE!";

                    }
                    break;

                case cOwnState.leaveTheCar:
                    // Leaving counts when the player is out of a vehicle or driving a different
                    // one; the position is sampled on that frame.
                    if (CharacterManager.CHARACTER_MANAGER.GetWeAreOutOfTheCar() ||
                        CharacterManager.CHARACTER_MANAGER.GetActualDrivedCarIndex() != genericVehicle.index)
                    {
                        vehicleLeavePosition = CharacterManager.CHARACTER_MANAGER.GetActualMainCharacterTransform().position;

                        ownState = cOwnState.runFromTheCar;
                    }
                    else
                    {
                        InGameHudManagerExtended.INGAME_HUD_MANAGER_EXTENDED.ShowNewRaceInformation("LEAVE THE VEHICLE!", 1f);
                        InGameHudManagerExtended.INGAME_HUD_MANAGER_EXTENDED.MissionInformationText = "LEAVE THE VEHICLE!";
                    }
                    break;

                case cOwnState.runFromTheCar:

                    float fDistanceFromCarLeave = Vector3.Distance(CharacterManager.CHARACTER_MANAGER.GetActualMainCharacterTransform().position, vehicleLeavePosition);

                    // Measured from the leaving point, so moving the vehicle afterwards makes no
                    // difference.
                    if(fDistanceFromCarLeave > 100f)
                    {
                        genericVehicle.gameObject.SetActive(false);

                        ownState = cOwnState.finishing;
                    }
                    else
                    {
                        InGameHudManagerExtended.INGAME_HUD_MANAGER_EXTENDED.ShowNewRaceInformation("RUN FROM THE VEHICLE!", 1f);
                        InGameHudManagerExtended.INGAME_HUD_MANAGER_EXTENDED.MissionInformationText = "RUN FROM VEHICLE!";
                    }

                    break;

                case cOwnState.finishing:
                    // Finishing calls Finish on its first frame, with no delay.
                    Finish();
                    break;
            }
        }
    }

}
