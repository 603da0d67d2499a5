using UnityEngine;
using MISANOR.OneClickCarCreator;

namespace ZENVOVIK
{
    /// <summary>
    /// Knows the player and the vehicle the player drives (null on foot).
    /// </summary>
    public class CharacterManager : MonoBehaviour
    {
        public static CharacterManager CHARACTER_MANAGER = null;

        public MainCharacter mainCharacter;
        public GenericVehicleController actualDrivedCar;

        /// <summary>
        /// On while a chase mission runs.
        /// </summary>
        public bool specialSirenSituation = false;

        void Start()
        {
            CHARACTER_MANAGER = this;
        }

        /// <summary>
        /// The driven vehicle's transform while driving, else the player's.
        /// </summary>
        public Transform GetActualMainCharacterTransform()
        {
            return actualDrivedCar ? actualDrivedCar.transform : mainCharacter.transform;
        }

        public bool GetWeAreInsideThecar()
        {
            return actualDrivedCar;
        }

        public bool GetWeAreOutOfTheCar()
        {
            return !actualDrivedCar;
        }

        public int GetActualDrivedCarIndex()
        {
            return actualDrivedCar ? actualDrivedCar.index : -1;
        }

        public bool GetActualDrivedCarIsAPlane()
        {
            return actualDrivedCar && actualDrivedCar.isAPlane;
        }

        public bool GetActualDrivedCarIsAnHelicopter()
        {
            return actualDrivedCar && actualDrivedCar.isAnHelicopter;
        }

        public bool GetActualDrivedCardIsOnTheAir()
        {
            return actualDrivedCar && actualDrivedCar.onTheAir;
        }
    }
}
