/*
 * Game over activates the leaderboard object and the Facebook/PlayFab object together.
 */
using UnityEngine;

public class GameControllerExemple : MonoBehaviour
{
    public GameObject LeaderboardObject;
    public GameObject PlayFabAndFacebook;
    

    public void GameOver()
    {
        LeaderboardObject.SetActive(true);
        PlayFabAndFacebook.SetActive(true);
        
    }
}
