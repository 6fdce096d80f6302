/*
 * Holds the leaderboard settings in the scene: the PlayFab title id, the statistic name and the
 * record to upload, reached through a singleton that is found on first use.
 */
using UnityEngine;

public class UpdateLeaderboard : MonoBehaviour
{
    private static UpdateLeaderboard instance;

    public string gameTitleId;

    [Header("Name Ranking PlayFab")]
    [Tooltip("Name you gave to the ranking in PlayFab")]
    public string RankingName;

    /// <summary>
    /// Hidden in the Inspector; UpdateScore uploads it negated and skips the upload when it is 0.
    /// </summary>
    [HideInInspector]
    public int recorde;

    public static UpdateLeaderboard Instance
    {
        get
        {
            // The first access searches the scene, and later accesses reuse the cached reference.
            if (instance == null)
            {
                instance = FindObjectOfType<UpdateLeaderboard>();
            }

            return instance;
        }
    }
}
