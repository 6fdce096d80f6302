/*
 * Asks Unity to aim for 60 frames per second when this component awakes.
 */
using UnityEngine;

public class TargetFPS : MonoBehaviour {

    void Awake()
    {
        Application.targetFrameRate = 60;
    }
}
