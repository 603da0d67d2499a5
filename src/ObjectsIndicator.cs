/*
 * Keeps a minimap marker for the object this component sits on. Once MiniMap.MINI_MAP exists, the
 * first Update instantiates an arrow or place prefab according to indicatorType, and later frames
 * rotate and place it. An object within 25 units of the main character gets its marker directly
 * above it; a farther one is clamped to 25 units from the character along the line to the object.
 * For example, an object 100 units east puts the marker 25 units east of the character. Either way
 * the marker is lifted 400 units above the object's height.
 */
using ZENVOVIK;
using UnityEngine;

namespace ZENVOVIK
{
	public class ObjectsIndicator : MonoBehaviour 
	{
		GameObject objectIndicator;
		public ObjectsIndicator.cIndicatorType indicatorType;

		void Update()
		{
			if (MiniMap.MINI_MAP)
			{
				if (objectIndicator == null)
				{
					switch(indicatorType)
					{
						case cIndicatorType.character:
							objectIndicator = Instantiate(MiniMap.MINI_MAP.GenericMiniMapArrowForEnemiesPrefab);
						break;
						case cIndicatorType.place:
							objectIndicator = Instantiate(MiniMap.MINI_MAP.GenericMiniMapPlaceIndicatorPrefab);
						break;
					}

					objectIndicator.transform.parent = BasicFunctions.CreateContainerIfNotExists("_AI_INDICATORS").transform;

					// Reading .material gives this marker its own material instance, so the green
					// tint does not change the prefab's shared material.
					objectIndicator.GetComponent<Renderer>().material.color = Color.green;
				}
				else
				{
					Transform player = CharacterManager.CHARACTER_MANAGER.GetActualMainCharacterTransform();

					switch(indicatorType)
					{
						case cIndicatorType.character:
							// Character arrows follow the object's own yaw, while place markers
							// follow the minimap camera's yaw; both are offset by 180 degrees.
							objectIndicator.transform.rotation = Quaternion.Euler(0, -180f + transform.eulerAngles.y, 0);
						break;
						case cIndicatorType.place:
							objectIndicator.transform.rotation = Quaternion.Euler(0, -180f + MissionManager.MISSION_MANAGER.MiniMapCamera.transform.eulerAngles.y, 0);
						break;
					}

					float DISTANCE_ON_MAP_MINI = 25f;
					
					if (Vector3.Distance(transform.position, player.position) < DISTANCE_ON_MAP_MINI)
					{
						objectIndicator.transform.position = transform.position + 400 * Vector3.up;
					}
					else
					{
						Vector3 directionToEnemy = (transform.position - player.position).normalized;
					
						Vector3 destiny = player.position + DISTANCE_ON_MAP_MINI * directionToEnemy;
						    destiny.y = transform.position.y + 400;
					    objectIndicator.transform.position = destiny;
					}
				}
			}
		}

		public enum cIndicatorType {character, place}
	}
}
