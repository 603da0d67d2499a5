/*
 * Draws two fixed text labels every frame with Unity's immediate-mode GUILayout from OnGUI.
 */
using UnityEngine;

public class Follow_UI : MonoBehaviour
{

    void OnGUI()
    {
        GUILayout.Label("Bear revenge!!");

        GUILayout.Label("Basic follow script, with randomized animator.speed to unsync followers");
    }
}
