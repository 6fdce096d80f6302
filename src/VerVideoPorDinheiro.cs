/*
 * Drives the reward-video and coin message panels around game over, passing video and bonus
 * actions to AdsScript and HUD refreshes to ContadorDeLinhas. Closing the panels brings back the
 * game-over or victory screen, according to the player's state, and shows the Facebook/PlayFab and
 * leaderboard objects again.
 */
using UnityEngine;

public class VerVideoPorDinheiro : MonoBehaviour
{
    private static VerVideoPorDinheiro instance;

    public GameObject painelMensagemGameOver;
    public GameObject painelMensagemGanhouMoedasGameOver;

    public GameObject painelMensagemGoldDobrado;
    public GameObject painelMensagemGanhouGoldDobrado;

    /// <summary>
    /// Found in the scene on first access and cached after that.
    /// </summary>
    public static VerVideoPorDinheiro Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType<VerVideoPorDinheiro>();
            }

            return instance;
        }
    }

    private void Start()
    {
        // All four message panels start hidden.
        painelMensagemGameOver.SetActive(false);
        painelMensagemGanhouMoedasGameOver.SetActive(false);
        painelMensagemGanhouGoldDobrado.SetActive(false);
        painelMensagemGoldDobrado.SetActive(false);

    }

    public void VerVideo()
    {
        AdsScript.Instance.MostrarVideoPorDinheiro();
    }

    public void BonusDinheiro()
    {
        AdsScript.Instance.BonusDinheiro();

    }


    public void ShowPanelGameOVer()
    {
        painelMensagemGameOver.SetActive(true);
        Debug.Log("VOCÊ TEM ISSO DE DINHEIRO TOTAL " + Dinheiro.Instance.qtdDinheiro);

    }

    public void ShowPanelParabensGameOver()
    {
        painelMensagemGanhouMoedasGameOver.SetActive(true);
        AtualizarHUD();

    }

    public void CloseAllPanels()
    {

        painelMensagemGameOver.SetActive(false);
        painelMensagemGanhouMoedasGameOver.SetActive(false);
        painelMensagemGanhouGoldDobrado.SetActive(false);
        painelMensagemGoldDobrado.SetActive(false);
        AtualizarHUD();

        //O que estiver acontecendo no meio do jogo
        if (PlayerController.Instance.morreu)
        {
            GameController.Instance.gameOver.SetActive(true);
        }

        if (PlayerController.Instance.venceu)
        {
            GameController.Instance.ganhou.SetActive(true);
        }

        // The social and leaderboard objects are shown whatever the outcome.
        GameController.Instance.facebookAndPlayfab.SetActive(true);
        GameController.Instance.leaderboard.SetActive(true);




    }

    public void ShowPanelParabensDobrouMoedas()
    {
        painelMensagemGanhouGoldDobrado.SetActive(true);
        AtualizarHUD();
    }

    public void ShowPanelGoldDobrado()
    {
        painelMensagemGoldDobrado.SetActive(true);

    }

    #region AtualizarDinheiro

    public void AtualizarHUD()
    {
        ContadorDeLinhas.Instance.AtualizarHUDDinheiro();
    }

    #endregion
    
}
