/*
 * Runs the player character. It faces and runs in the direction given by DirecaoDoJogo or, after a
 * revive, in the direction saved in PlayerPrefs. Each frame it tests for ground under groundCheck,
 * sets horizontal speed when auto-run is on, and picks the running or falling animation while
 * podeCorrer holds. PlayerMorrer, PlayerParar, PlayerGanhar and PlayerReviver set animator flags
 * and speed, and the death, win and revive calls show an emoji that is hidden one second later.
 * Touching a spike ends the game through GameController.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlayerController : MonoBehaviour
{
    private SpriteRenderer spritePlayer;

    public float velocidade = 5f;
	public Rigidbody2D rb;
    public Animator playerAnimator;
    public bool ativarCorrerSo;

    //Verificador de Chao para pular
    public LayerMask whatIsGround; // Aqui dizemos a layer que sera considerada o chao, no nosso caso plataforma.
    public Transform groundCheck; 
    private bool isGrounded; //variavel setada para saber se o player esta tocando no chao antes de pular

    //MOVIMENTAÇÂO HORIZONTAL
    public bool podeCorrer;
	private int jogarSemVerAds;
	/// <summary>
	/// The spike check here tests morreu, venceu and imortal, while MatarPlayer tests only morreu
	/// and venceu.
	/// </summary>
	public bool morreu, venceu, imortal;
	[HideInInspector]
	public bool correrDireita, correrEsquerda;

    //Emojis
    public GameObject emojiExclamacao;
    public GameObject emojiInterrogacao;
    public GameObject emojiSuorDescendo;
    public GameObject emojiCoracao;
    public GameObject emojiDormindo;
    public GameObject emojiXingando;
    public GameObject emojiIdeia;
    public GameObject emojiMorreu;
    public GameObject emojiRaiva;
    public GameObject emoji3pontos;

    //Singleton
    private static PlayerController instance;
    /// <summary>
    /// Found by scene search while the cached value is null, so it stays null if no
    /// PlayerController exists.
    /// </summary>
    public static PlayerController Instance {
        get {
                if (instance == null) {
                    instance = FindObjectOfType<PlayerController>();
                }

            return instance;
        }
    }

    //Awake é chamado quando o script eh carregado
    void Awake() {
        spritePlayer = GetComponent<SpriteRenderer>();

        // rb and playerAnimator must already be assigned in the Inspector, because these lines
        // read the component from the assigned objects.
        rb = rb.GetComponent<Rigidbody2D>();
		playerAnimator = playerAnimator.GetComponent<Animator>();

		// DirecaoDoJogo.Instance must be available during Awake.
		correrDireita = DirecaoDoJogo.Instance.correrDireita;
        correrEsquerda = DirecaoDoJogo.Instance.correrEsquerda;

        if (correrDireita) {
            //virar o player para direita
            Quaternion rotation = transform.rotation;
            rotation.y = 0f;
            transform.rotation = rotation;
        } else {
            //virar o player para esquerda
            Quaternion rotation = transform.rotation;
            rotation.y = 180f;
            transform.rotation = rotation;
        }
    }

    //Start eh chamado antes da primeira atualizacao de frame (que serve de delta time para outras coisas)
    void Start() {

        podeCorrer = false;
		morreu = false;
		venceu = false;
		playerAnimator.SetBool("parado", true);

        
        // GetInt returns 0 for a missing key, so only a saved 1 takes the revive path. A "direcao"
        // value other than "direita" or "esquerda" keeps the directions set in Awake.
        if (PlayerPrefs.GetInt("foiRevivido") == 1) {

            if (PlayerPrefs.GetString("direcao") == "direita") {
                correrDireita = true;
                correrEsquerda = false;
                Quaternion rotation = transform.rotation;
                rotation.y = 0f;
                transform.rotation = rotation;
            }


            if (PlayerPrefs.GetString("direcao") == "esquerda") {
                correrDireita = false;
                correrEsquerda = true;
                Quaternion rotation = transform.rotation;
                rotation.y = 180f;
                transform.rotation = rotation;
            }


        }
        else
        {
            correrDireita = DirecaoDoJogo.Instance.correrDireita;
            correrEsquerda = DirecaoDoJogo.Instance.correrEsquerda;
        }

    }

    // Update eh chamado uma vez por frame
    void Update() {

        // The returned collider counts as true when any collider on whatIsGround lies within 0.4
        // units of groundCheck.
        isGrounded = Physics2D.OverlapCircle(groundCheck.position, 0.4f, whatIsGround);

        // A Static body is left alone. Only x is written, so gravity and jumps keep their vertical
        // speed. When both direction flags or neither are set, no speed is written.
        if (rb.bodyType != RigidbodyType2D.Static) {

            if (ativarCorrerSo) {

                if (correrDireita && correrEsquerda == false) {
                    rb.velocity = new Vector2(velocidade, rb.velocity.y);
                    Quaternion rotation = transform.rotation;
                    rotation.y = 0f;
                    transform.rotation = rotation;
                }

                if (correrEsquerda && correrDireita == false) {
                    rb.velocity = new Vector2(-velocidade, rb.velocity.y);
                    Quaternion rotation = transform.rotation;
                    rotation.y = 180f;
                    transform.rotation = rotation;
                }
            }
            }
        


        //variaveis para ativar a animacao de corrida  
        if (isGrounded && podeCorrer) {
            // Update changes animation only while podeCorrer is true. The flags set by
            // PlayerMorrer, PlayerParar and PlayerGanhar therefore stay until running resumes.
            playerAnimator.SetBool("correr", true);
            playerAnimator.SetBool("caindo", false);
            playerAnimator.SetBool("parado", false);
            playerAnimator.SetBool("morreu", false);
            playerAnimator.SetBool("ganhou", false);
        }

        if (isGrounded == false && podeCorrer == true) {
            playerAnimator.SetBool("correr", false);
            playerAnimator.SetBool("caindo", true);
            playerAnimator.SetBool("parado", false);
            playerAnimator.SetBool("morreu", false);
            playerAnimator.SetBool("ganhou", false);
        }
    }

    public void PlayerCorrer() {
        GameController.Instance.Jogar();
    }

    public void PlayerMorrer() {
        playerAnimator.SetBool("correr", false);
        playerAnimator.SetBool("caindo", false);
        playerAnimator.SetBool("parado", false);
        playerAnimator.SetBool("morreu", true);
        playerAnimator.SetBool("ganhou", false);
        podeCorrer = false;
        // Update keeps writing velocidade as x speed, so zero here halts horizontal motion while
        // auto-run is on.
        velocidade = 0f;
        morreu = true;
        AtivarEmojiMorreu();
        StartCoroutine(DesativarEmoji());

    }

    public void PlayerParar() {
        playerAnimator.SetBool("correr", false);
        playerAnimator.SetBool("caindo", false);
        playerAnimator.SetBool("parado", true);
        podeCorrer = false;
        velocidade = 0f;
    }

    public void PlayerGanhar() {
        playerAnimator.SetBool("correr", false);
        playerAnimator.SetBool("caindo", false);
        playerAnimator.SetBool("parado", false);
        playerAnimator.SetBool("ganhou", true);
        podeCorrer = false;
        velocidade = 0f;
        AtivarEmojiCoracao();
        StartCoroutine(DesativarEmoji());
    }

    public void PlayerReviver() {

        playerAnimator.SetBool("correr", false);
        playerAnimator.SetBool("caindo", false);
        playerAnimator.SetBool("parado", true);
        playerAnimator.SetBool("ganhou", false);
        playerAnimator.SetBool("morreu", false);
        podeCorrer = true;
        // A revive restarts at 3 units per second, not the field's default of 5.
        velocidade = 3f;
        AtivarEmojiRaiva();
        StartCoroutine(DesativarEmoji());

    }

    public void DesativarEmojis() {
        emojiExclamacao.SetActive(false);
        emojiCoracao.SetActive(false);
        emojiDormindo.SetActive(false);
        emojiIdeia.SetActive(false);
        emojiInterrogacao.SetActive(false);
        emojiMorreu.SetActive(false);
        emojiRaiva.SetActive(false);
        emojiSuorDescendo.SetActive(false);
        emojiXingando.SetActive(false);
        emoji3pontos.SetActive(false);

    }

    /// <summary>
    /// Hides all emojis one second later, the same way DesativarEmoji does.
    /// </summary>
    public void DesativarEmojisDepoisdeXsegundos() {
        StartCoroutine(DesativarEmojiTUDO());
        Debug.Log("CAIU NO DESATIVAR EMOJI TUDO");
    } 

    public void AtivarEmojiExclamacao() {

        emojiExclamacao.SetActive(true);
    }

    public void AtivarEmojiCoracao() {

        emojiCoracao.SetActive(true);
    }

    public void AtivarEmojiDormindo() {

        emojiDormindo.SetActive(true);
    }

    public void AtivarEmojiIdeias() {

        emojiIdeia.SetActive(true);
    }

    public void AtivarEmojiInterrogacao() {

        emojiInterrogacao.SetActive(true);
    }

    public void AtivarEmojiMorreu() {

        emojiMorreu.SetActive(true);
    }

    public void AtivarEmojiRaiva() {

        emojiRaiva.SetActive(true);
    }

    public void AtivarEmojiSuoarDescendo() {

        emojiSuorDescendo.SetActive(true);
    }

    public void AtivarEmojiXingando() {

        emojiXingando.SetActive(true);
    }

    public void AtivarEmoji3pontos() {

        emoji3pontos.SetActive(true);
    }

    /// <summary>
    /// Each call hides all ten emojis, so overlapping timers cut later ones short. For example,
    /// PlayerMorrer at 0 s and AtivarEmojiExclamacao at 0.5 s hide the exclamation at 1.0 s.
    /// </summary>
    IEnumerator DesativarEmoji() {
        yield return new WaitForSeconds(1);
        DesativarEmojis();
    }

    IEnumerator DesativarEmojiTUDO() {

        Debug.Log("CAIU NO DESATIVAR EMOJI TUDO COROUTINE");
        yield return new WaitForSeconds(1);
        emojiExclamacao.SetActive(false);
        emojiCoracao.SetActive(false);
        emojiDormindo.SetActive(false);
        emojiIdeia.SetActive(false);
        emojiInterrogacao.SetActive(false);
        emojiMorreu.SetActive(false);
        emojiRaiva.SetActive(false);
        emojiSuorDescendo.SetActive(false);
        emojiXingando.SetActive(false);
        emoji3pontos.SetActive(false);
    }

    public void PularGanhou() {
        // A single upward push of 200 in the default force mode.
        rb.AddForce(Vector2.up * 200);
    }
    
    void OnCollisionEnter2D(Collision2D collision) {
        // Besides game over, this turns off GameController's desenhar object. It does nothing once
        // morreu or venceu is set, or while imortal holds.
        if (collision.gameObject.tag == "Espinho" && !venceu && !morreu && !imortal) {
            GameController.Instance.ShowGameOver();
            GameController.Instance.desenhar.SetActive(false);
        }
		
	}
}
