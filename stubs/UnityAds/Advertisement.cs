// Stand-in for the Unity Ads service (UnityEngine.Advertisements): a plain stand-in, no ad network.
// Show prints the ad and reports it Finished; the banner prints and is shown or hidden. What was
// shown is kept so the host can show the screen.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        static Advertisement() => Motor.AoReiniciar += () => { Exibidos.Clear(); Banner.visivel = false; };

        /// <summary>The placements shown so far, in order.</summary>
        public static List<string> Exibidos { get; } = new List<string>();

        public static void Initialize(string gameId, bool testMode = false) { }

        public static void Show(string placementId, ShowOptions showOptions = null)
        {
            Exibidos.Add(placementId);
            Debug.Log("[anúncio] " + placementId + " exibido até o fim");
            showOptions?.resultCallback?.Invoke(ShowResult.Finished);
        }

        public static class Banner
        {
            public static bool visivel { get; internal set; }

            public static void Show(string placementId)
            {
                visivel = true;
                Debug.Log("[anúncio] banner " + placementId + " visível");
            }

            public static void Hide(bool destroy = false)
            {
                visivel = false;
                Debug.Log("[anúncio] banner oculto");
            }
        }
    }
}
