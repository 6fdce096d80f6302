/*
 * Shows ads through a singleton found in the scene: Awake initializes the service, and the public
 * methods show the banner, a plain video or a rewarded video. Rewarded videos report back through
 * result callbacks. Only a Finished result pays out: coins go into Dinheiro's pref-backed balance,
 * prefs are saved, and a congratulations panel opens on VerVideoPorDinheiro. One callback pays the
 * fixed recompensa; the other pays the "DinheiroFase" pref.
 */
using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Shows the ads: the banner, the interstitial at game over and the rewarded videos, whose
/// reward goes into Dinheiro when the video was watched to the end.
/// </summary>
public class AdsScript : MonoBehaviour
{
    private static AdsScript instance;

    public string gameId = "1234567";
    public bool testMode = true;
    public string placementBanner = "banner";
    public string placementVideo = "video";
    public string placementVideoRecompensa = "rewardedVideo";

    [Tooltip("Coins given for watching a video")]
    public int recompensa = 20;

    public static AdsScript Instance
    {
        get
        {
            // The first lookup searches the scene and caches the result; with no AdsScript
            // present, this stays null.
            if (instance == null)
            {
                instance = FindObjectOfType<AdsScript>();
            }
            return instance;
        }
    }

    void Awake()
    {
        Advertisement.Initialize(gameId, testMode);
    }

    public void MostrarBanner()
    {
        Advertisement.Banner.Show(placementBanner);
    }

    public void EsconderBanner()
    {
        Advertisement.Banner.Hide();
    }

    public void Mostrar()
    {
        Advertisement.Show(placementVideo);
    }

    public void MostrarVideoPorDinheiro()
    {
        Advertisement.Show(placementVideoRecompensa, new ShowOptions { resultCallback = ResultadoVideoPorDinheiro });
    }

    public void BonusDinheiro()
    {
        Advertisement.Show(placementVideoRecompensa, new ShowOptions { resultCallback = ResultadoBonusDinheiro });
    }

    void ResultadoVideoPorDinheiro(ShowResult resultado)
    {
        if (resultado == ShowResult.Finished)
        {
            // With a balance of 100 and recompensa 20, the "Dinheiro" pref becomes 120, and Save
            // keeps it across restarts.
            Dinheiro.Instance.qtdDinheiro += recompensa;
            PlayerPrefs.Save();
            VerVideoPorDinheiro.Instance.ShowPanelParabensGameOver();
        }
    }

    // The coins taken in this level are given once more.
    void ResultadoBonusDinheiro(ShowResult resultado)
    {
        if (resultado == ShowResult.Finished)
        {
            // GetInt yields 0 when "DinheiroFase" was never set, so the bonus then adds nothing.
            Dinheiro.Instance.qtdDinheiro += PlayerPrefs.GetInt("DinheiroFase");
            PlayerPrefs.Save();
            VerVideoPorDinheiro.Instance.ShowPanelParabensDobrouMoedas();
        }
    }
}
