/*
 * Drives a level's flow: start-up resets, pause and resume, victory, game over and revive. Other
 * objects reach it through the lazily found Instance and call ShowParabens or ShowGameOver, which
 * stop the player, show the matching panels and, on game over, count the death in PlayerPrefs.
 * Reviving saves the line count, position and direction to PlayerPrefs and reloads the scene;
 * Start then sees the foiRevivido flag and restores that state. Per-scene line records are stored
 * under "riscoRecorde_" plus the scene name, and each read is also copied to
 * UpdateLeaderboard.Instance.recorde.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameController : MonoBehaviour
{
    /// <summary>
    /// Cached singleton, set lazily by Instance rather than on startup.
    /// </summary>
    private static GameController instance;
    public GameObject gameOver;
    public GameObject ganhou;
    public GameObject menuPause;
    public GameObject desenhar;
    public GameObject mudarFase;
    public GameObject retornarGame;
    Text retornarGameText;


    /// <summary>
    /// These flags mark which end screen is showing; SalvarEstatisticas counts a death only while
    /// mostrarPontosGameOver is true.
    /// </summary>
    [HideInInspector]
    public bool mostrarPontosVitoria;
    [HideInInspector]
    public bool mostrarPontosGameOver;

    public Text totalLinhasFase;
    public Text recordeDeLinhas;
    public Text gameOverRecordeDeLinhas;
    public Text qtdMoedas;

    /// <summary>
    /// Best (lowest) line count for the current scene, as read from PlayerPrefs; a stored 0 means
    /// there is no record yet.
    /// </summary>
    int recorde;

    ContadorDeLinhas theContadorDeLinha;

    int mortesFase;
    int mortesTotal;

    [HideInInspector]
    public bool mostrarCabraPutassa;

    public GameObject facebookAndPlayfab;
    public GameObject leaderboard;
    public bool foirevivido;

    /// <summary>
    /// Saved player position, read back in Start after a revive.
    /// </summary>
    float posX;
    float posY;

    /// <summary>
    /// Finds the scene's GameController on first use and caches it. After a scene reload the old
    /// object is destroyed, Unity's overloaded null check then reports true, and the next access
    /// finds the new one.
    /// </summary>
    public static GameController Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType<GameController>();
            }
            return instance;
        }
    }

    void Start()
    {
        // Restores normal time so that a scene loaded while timeScale was 0 still runs its physics
        // and coroutines.
        Time.timeScale = 1;

        // RESETANDO ALGUNS VALORES QUANDO INICIA A FASE
        Scene scene = SceneManager.GetActiveScene();
        // The line count for this attempt starts at 0; the revive branch below overwrites it with
        // the saved count.
        PlayerPrefs.SetInt("riscoFase_" + scene.name, 0);

        //PEGANDO VALOR NA CLASSE
        theContadorDeLinha = FindObjectOfType<ContadorDeLinhas>();

        //PEGANDO O COMPONENTE TEXTO DOS CANVAS INICIALIZADOS
        retornarGameText = retornarGame.GetComponent<Text>();
      
        //DESATIVAR TUDO NO COMEÇO DA FASE
        DesativarTudo();

        //MOSTRAR O PLAYER E DESATIVAR O DESENHAR
        desenhar.SetActive(false);

        //DESATIVAR O BANNER DA FASE
        AdsScript.Instance.EsconderBanner();

        // ATUALIZAR A QUANTIDADE DE MOEDAS
        ContadorDeLinhas.Instance.AtualizarHUDDinheiro();

        // VERIFICAR SE O PLAYER FOI REVIVIDO PARA COLOCAR ELE EM UM ESTADO
        if (PlayerPrefs.GetInt("foiRevivido") == 1)
        {
            //RETORNAR CONTAGEM DE LINHAS PARA A CONTAGEM QUE ELE ESTAVA
            VerVideoPorDinheiro.Instance.AtualizarHUD();
            // Restores the state ReviverPlayer saved before reloading: the position first, then
            // the line count, which is copied back into this scene's riscoFase_ key and shown in
            // the HUD.
            mostrarCabraPutassa = true;
            posX = PlayerPrefs.GetFloat("PosPlayerX");
            posY = PlayerPrefs.GetFloat("PosPlayerY");
            PlayerController.Instance.transform.position = new Vector2(posX, posY);
            PlayerPrefs.SetInt("riscoFase_" + scene.name, PlayerPrefs.GetInt("linhaFaseTemporaria"));
            // The flag is cleared so that the next normal load of any scene is not treated as a
            // revive.
            PlayerPrefs.SetInt("foiRevivido", 0);
            theContadorDeLinha.AtualizarHUDLinha(PlayerPrefs.GetInt("riscoFase_" + scene.name));
            PlayerController.Instance.AtivarEmojiRaiva();
            PlayerController.Instance.DesativarEmojisDepoisdeXsegundos();
            // Records whether this load followed a revive: "passou" after a revive, "Naopassou"
            // otherwise.
            PlayerPrefs.SetString("Passou","passou");
        }
        else
        {
            PlayerPrefs.SetString("Passou", "Naopassou");
        }
        

        //PEGAR O VALOR DO RECORDE PARA COMPARAR E SALVAR VALOR DO RECORDE
        recorde = PlayerPrefs.GetInt("riscoRecorde_" + scene.name);
        

        // Keeps the leaderboard's copy of the record in step with the stored value; ShowParabens
        // and the game-over coroutine refresh it again.
        UpdateLeaderboard.Instance.recorde = recorde;
        
    }

    /// <summary>
    /// Resets this scene's stored record to 0, which ShowParabens treats as no record.
    /// </summary>
    public void ApagarPlayPrefersDaFase()
    {
        Scene scene = SceneManager.GetActiveScene();
        PlayerPrefs.SetInt("riscoRecorde_" + scene.name, 0);
    

    }

    /// <summary>
    /// Toggles pause. Resuming does not give control back at once: the player is frozen with a
    /// static body and speed 0, time restarts, and a 3-2-1 countdown in VoltarAJogar ends by
    /// calling Jogar.
    /// </summary>
    public void Pausar()
    {
        if(Time.timeScale == 0)
        {
            PlayerController.Instance.rb.bodyType = RigidbodyType2D.Static;
            PlayerController.Instance.podeCorrer = false;
            PlayerController.Instance.velocidade = 0f;
            // timeScale must be 1 before the coroutine starts, because WaitForSeconds uses scaled
            // time and would never finish at 0.
            Time.timeScale = 1;
            menuPause.SetActive(false);
            retornarGame.SetActive(true);
            StartCoroutine(VoltarAJogar());

           

        }
        else
        {

            // Pausing only stops time; the player's body type and speed are left as they are.
            Time.timeScale = 0;
            menuPause.SetActive(true);
        }
    }

    /// <summary>
    /// Hides every overlay and clears both end-screen flags; Start calls it so each level begins
    /// with no panel showing.
    /// </summary>
    public void DesativarTudo()
    {
        ganhou.SetActive(false);
        gameOver.SetActive(false);
        menuPause.SetActive(false);

        mostrarPontosGameOver = false;
        mostrarPontosVitoria = false;
        mudarFase.SetActive(false);
        retornarGame.SetActive(false);
        facebookAndPlayfab.SetActive(false);
        leaderboard.SetActive(false);

    }

    public void ShowParabens()
    {
        AdsScript.Instance.MostrarBanner();
        // Random.Range with ints excludes the upper bound, so this draws 1 to 4. The values 1 and
        // 4, half of the draws, replace the victory, share and leaderboard panels with the
        // doubled-gold panel.
        int posicaoSorteada = Random.Range(1, 5);
        Debug.Log("NUMERO SORTEADO" + posicaoSorteada);
        if (posicaoSorteada == 1 || posicaoSorteada == 4)
        {
            ganhou.SetActive(false);
            facebookAndPlayfab.SetActive(false);
            leaderboard.SetActive(false);
            VerVideoPorDinheiro.Instance.ShowPanelGoldDobrado();
        }
        else
        {
            ganhou.SetActive(true);
            facebookAndPlayfab.SetActive(true);
            leaderboard.SetActive(true);

        }



        mudarFase.SetActive(true);
        //desativar movimentação do player e essas coisas todas
        PlayerController.Instance.PlayerGanhar();
        //seta o valor de objetos que serão ativos
        mostrarPontosVitoria = true;
        mostrarPontosGameOver = false;

        //DESATIVAR O DESENHAR
        desenhar.SetActive(false);

        PlayerController.Instance.venceu = true;

        // mostrarPontosGameOver was set to false above, so this call counts no death.
        SalvarEstatisticas();


        //VERIFICAR SE O RECORDE DA FASE EXISTE ELE É POSTO COMO 0, SE NÂO FOR 0 ELE FAZ UMA COMPARACÂO PRA VER SE O NUMERO DE LINHAS FEITAS É MENOR QUE O NUMERO 
        //RECORDE, SE FOR ELE ATUALIZA COM O NUMERO DE LINHAS, SE NÂO ELE MOSTRA O RECORDE ATUAL SALVO

        Scene scene = SceneManager.GetActiveScene();
        recorde = PlayerPrefs.GetInt("riscoRecorde_" + scene.name);
        UpdateLeaderboard.Instance.recorde = recorde;
        // A stored 0 means no record. The first win then counts only if it used fewer than 800
        // lines: 12 lines saves 12 and shows 12 as both total and record, while 800 or more saves
        // nothing and leaves both labels untouched.
        if (recorde == 0)
        {
            recorde = 800;
            if (theContadorDeLinha.numeroDeLinhas < recorde)
            {
                PlayerPrefs.SetInt("riscoRecorde_" + scene.name, theContadorDeLinha.numeroDeLinhas);
                totalLinhasFase.text = theContadorDeLinha.numeroDeLinhas.ToString();
                recordeDeLinhas.text = PlayerPrefs.GetInt("riscoRecorde_" + scene.name).ToString();
                recorde = theContadorDeLinha.numeroDeLinhas;
                UpdateLeaderboard.Instance.recorde = recorde;
            }
        }
        else
        {
            // When a record exists, only a strictly lower count replaces it (record 10 with 7
            // lines gives 7). A tie or a higher count keeps the record and just shows both numbers
            // (15 lines shows 15 and 10).
            if (theContadorDeLinha.numeroDeLinhas < recorde)
            {
                PlayerPrefs.SetInt("riscoRecorde_" + scene.name, theContadorDeLinha.numeroDeLinhas);
                totalLinhasFase.text = theContadorDeLinha.numeroDeLinhas.ToString();
                recordeDeLinhas.text = PlayerPrefs.GetInt("riscoRecorde_" + scene.name).ToString();
                recorde = theContadorDeLinha.numeroDeLinhas;
                UpdateLeaderboard.Instance.recorde = recorde;
            }
            else
            {
                totalLinhasFase.text = theContadorDeLinha.numeroDeLinhas.ToString();
                recordeDeLinhas.text = PlayerPrefs.GetInt("riscoRecorde_" + scene.name).ToString();
            }

        }


    }

    /// <summary>
    /// The coroutine runs synchronously up to its first yield, so the record and coin labels are
    /// filled and drawing is disabled before PlayerMorrer. The panel itself appears 1.5 seconds
    /// later.
    /// </summary>
    public void ShowGameOver()
    {
        AdsScript.Instance.MostrarBanner();

        StartCoroutine(EsperarParaMostrarGameOver());
        PlayerController.Instance.PlayerMorrer();
        //seta o valor de objetos que serão ativos
        mostrarPontosVitoria = false;
        // Set before SalvarEstatisticas, which counts the death only when this flag is true.
        mostrarPontosGameOver = true;

        SalvarEstatisticas();
    }

    /// <summary>
    /// Gives control back: hides the banner, gives the player a dynamic body and permission to run,
    /// enables drawing and sets speed to 3. VoltarAJogar calls it when the pause countdown ends.
    /// </summary>
    public void Jogar()
    {

        //DESATIVA O BANNER QUANDO COMEÇA O JOGO
        AdsScript.Instance.EsconderBanner();
        PlayerController.Instance.rb.bodyType = RigidbodyType2D.Dynamic;
        PlayerController.Instance.podeCorrer = true;

        //ativar Desenhar
        desenhar.SetActive(true);

        //Velocidade pode poder ser mudada pego PlayerController
        PlayerController.Instance.velocidade = 3f;
    }

    /// <summary>
    /// Saves the attempt's state and reloads the scene instead of resuming in place; Start reads
    /// the values back because foiRevivido is 1.
    /// </summary>
    public void ReviverPlayer()
    {
        AdsScript.Instance.EsconderBanner();
        gameOver.SetActive(false);
        facebookAndPlayfab.SetActive(false);
        leaderboard.SetActive(false);

        // Keeps the line count, position and direction of this attempt so the Starts can restore
        // them after the reload.
        PlayerPrefs.SetInt("linhaFaseTemporaria", theContadorDeLinha.numeroDeLinhas);
        PlayerPrefs.SetFloat("PosPlayerX", PlayerController.Instance.transform.position.x);
        PlayerPrefs.SetFloat("PosPlayerY", PlayerController.Instance.transform.position.y);
        PlayerPrefs.SetString("direcao", PlayerController.Instance.correrDireita ? "direita" : "esquerda");
        PlayerPrefs.SetInt("foiRevivido", 1);
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    /// <summary>
    /// Adds one to this scene's death count and one to the overall count, so 2 and 5 become 3 and
    /// 6; keys that were never saved start at 0. It does nothing unless the game-over flag is set.
    /// </summary>
    public void SalvarEstatisticas()
    {
        if (mostrarPontosGameOver == true)
        {
            Scene cena = SceneManager.GetActiveScene();

            mortesFase = PlayerPrefs.GetInt(("morte_" + cena.name), 0);
            mortesTotal = PlayerPrefs.GetInt("morteTotal", 0);

            mortesFase = mortesFase + 1;
            mortesTotal = mortesTotal + 1;

            PlayerPrefs.SetInt(("morte_" + cena.name), mortesFase);
            PlayerPrefs.SetInt("morteTotal", mortesTotal);
           
            mortesFase = PlayerPrefs.GetInt(("morte_" + cena.name), 0);
            mortesTotal = PlayerPrefs.GetInt("morteTotal", 0);

        }
    }

    /// <summary>
    /// Reads the record again so the game-over panel and the leaderboard use the stored value, and
    /// shows the saved coin balance.
    /// </summary>
    IEnumerator EsperarParaMostrarGameOver()
    {

        Scene scene = SceneManager.GetActiveScene();
        recorde = PlayerPrefs.GetInt("riscoRecorde_" + scene.name);
        UpdateLeaderboard.Instance.recorde = recorde;
        gameOverRecordeDeLinhas.text = PlayerPrefs.GetInt("riscoRecorde_" + scene.name).ToString();
        qtdMoedas.text = PlayerPrefs.GetInt("Dinheiro").ToString();    
        desenhar.SetActive(false);
        // After this wait, the game-over panel, an ad and the share and leaderboard panels appear
        // together.
        yield return new WaitForSeconds(1.5f);
        
  

        gameOver.SetActive(true);
        AdsScript.Instance.Mostrar();
        facebookAndPlayfab.SetActive(true);
        leaderboard.SetActive(true);

    }

    /// <summary>
    /// The countdown lasts 1.2 seconds of scaled time (0.5 + 0.5 + 0.2) before the overlay hides
    /// and Jogar restores movement.
    /// </summary>
    IEnumerator VoltarAJogar()
    {

        retornarGameText.text = "3";

        yield return new WaitForSeconds(.5f);
        retornarGameText.text = "2";

        yield return new WaitForSeconds(.5f);
        retornarGameText.text = "1";

        yield return new WaitForSeconds(.2f);
        retornarGame.SetActive(false);
        Jogar();
    }


    IEnumerator VoltarAJogarRevivido()
    {

        Scene scene = SceneManager.GetActiveScene();
        SceneManager.LoadScene(scene.name);
        mostrarCabraPutassa = true;

        float posX = PlayerPrefs.GetFloat("PosPlayerX");
        float posY = PlayerPrefs.GetFloat("PosPlayerY");
        PlayerController.Instance.transform.position = new Vector2(posX, posY);
        PlayerController.Instance.morreu = false;


        retornarGame.SetActive(true);
        retornarGameText.text = "3";

        yield return new WaitForSeconds(.5f);
        retornarGameText.text = "2";

        yield return new WaitForSeconds(.5f);
        retornarGameText.text = "1";

        yield return new WaitForSeconds(.2f);
        retornarGame.SetActive(false);
        PlayerController.Instance.rb.bodyType = RigidbodyType2D.Dynamic;
        PlayerController.Instance.PlayerReviver();
        desenhar.SetActive(true);
    }
}
