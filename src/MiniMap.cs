/*
 * Keeps the minimap following the player each frame. An arrow marker, created on first need from
 * GenericMiniMapArrowWithFogPrefab under _MAIN_PLAYER_INDICATORS, is placed over the player at
 * height 300 and turned with the player's heading. The child camera named MiniMapCamera is moved
 * over the player on X and Z, keeps its own height, and looks straight down while turning with the
 * player. Start registers the static MINI_MAP instance.
 */
using UnityEngine;


namespace ZENVOVIK
{
    public class MiniMap : MonoBehaviour
    {
        public static MiniMap MINI_MAP = null;

        public GameObject GenericMiniMapArrowWithFogPrefab;
        public GameObject GenericMiniMapArrowForEnemiesPrefab;
        public GameObject GenericMiniMapPlaceIndicatorPrefab;
        GameObject playerIndicator;
        Transform MiniMapCamera;

        void Start()
        {
            MINI_MAP = this;
            MiniMapCamera = BasicFunctions.GetTransformInChildsByName(transform, "MiniMapCamera");
        }


        void Update()
        {
            if (CharacterManager.CHARACTER_MANAGER)
            {
                Transform m_mainCharacter = CharacterManager.CHARACTER_MANAGER.GetActualMainCharacterTransform();

                // Created in Update rather than Start, so it appears once CharacterManager exists.
                if (playerIndicator == null)
                {
                    playerIndicator = Instantiate(GenericMiniMapArrowWithFogPrefab);

                    GameObject m_playerIndicatorsContainer = BasicFunctions.CreateContainerIfNotExists("_MAIN_PLAYER_INDICATORS");
                    playerIndicator.transform.parent = m_playerIndicatorsContainer.transform;
                }

                playerIndicator.transform.position = new Vector3(m_mainCharacter.position.x, 300f, m_mainCharacter.position.z);
                playerIndicator.transform.rotation = Quaternion.Euler(0f, -180f + m_mainCharacter.transform.eulerAngles.y, 0f);

                Vector3 m_cameraPosition = MiniMapCamera.transform.position;
                m_cameraPosition.x = m_mainCharacter.position.x;
                m_cameraPosition.z = m_mainCharacter.position.z;
                MiniMapCamera.transform.position = m_cameraPosition;

                // Pitch 90 looks straight down, and yaw follows the player, so the map turns with
                // them.
                MiniMapCamera.transform.rotation = Quaternion.Euler(90f, m_mainCharacter.transform.eulerAngles.y, 0f);
            }

        }
    }
}
