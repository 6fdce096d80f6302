using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shop screen for line skins: each skin button either selects an owned skin or opens a purchase
/// flow, and the chosen skin number is stored in the "Linha" pref.
/// </summary>
public class Shop : MonoBehaviour
{


    /// <summary>
    /// The confirm and no-money panels are popups toggled by the Selecionar methods; canvasShop is
    /// the whole shop screen.
    /// </summary>
    public GameObject canvasShop, PainelSemDinheiro, PainelConfirmarCompra;
    public Text qtdDinheiro;
    /// <summary>
    /// Exactly one background gets SELECIONADO at a time; every select path assigns all ten
    /// backgrounds so the highlight never ends up on two skins.
    /// </summary>
    public Sprite SELECIONADO, naoSelecionado;
    string linha;
    public Image fundo1LinhaPreta, fundo2LinhaSilver, fundo3LinhaIndigo, fundo4LinhaBlue, fundo5LinhaDeepPink, fundo6LinhaSlateGray, fundo7LinhaThistle, fundo8LinhaPurple, fundo9LinhaGold, fundo10LinhaDarkOrange;
    public GameObject texto2PrecoSilver, texto2CompradoSilver, texto3PrecoIndigo, texto3CompradoIndigo, texto4PrecoBlue, texto4CompradoBlue, texto5PrecoDeepPink, texto5CompradoDeepPink,
        texto6PrecoSlateGray, texto6CompradoSlateGray, texto7PrecoThistle, texto7CompradoThistle, texto8PrecoPurple, texto8CompradoPurple, texto9PrecoGold, texto9CompradoGold,
        texto10PrecoDarkOrange, texto10CompradoDarkOrange;
    /// <summary>
    /// Skin number (2 to 10) waiting for confirmation; set when the confirm panel opens and read by
    /// ConfirmarComprar.
    /// </summary>
    int numLinha;


    private void Awake()
    {
    }


    // Use this for initialization
    void Start()
    {
        // Reads the saved coin balance straight from prefs, so a missing key shows 0.
        qtdDinheiro.text = PlayerPrefs.GetInt("Dinheiro").ToString(); //atualiza a qtd de dinheiro para o valor atual

        // Each owned skin is selected in turn, which shows it as bought; the skin the player chose
        // is selected again at the end, so it stays highlighted and in "Linha".
        int linhaEscolhida = PlayerPrefs.GetInt("Linha", 1);
        if (PlayerPrefs.GetString("PretoLiberado") == "SIM")
        {
            Selecionar1Preto();//vê se o preto está desbloqueado, se tiver, fica selecionado como padrão
        }

        // Only owned skins are passed on here, so Start never opens a purchase or no-money popup.
        if (PlayerPrefs.GetString("SilverLiberado") == "SIM")
        {
            Selecionar2Silver();
        }

        if (PlayerPrefs.GetString("IndigoLiberado") == "SIM")
        {
            Selecionar3Indigo();
        }

        if (PlayerPrefs.GetString("BlueLiberado") == "SIM")
        {
            Selecionar4Blue();
        }

        if (PlayerPrefs.GetString("DeepPinkLiberado") == "SIM")
        {
            Selecionar5DeepPink();
        }

        if (PlayerPrefs.GetString("SlateGrayLiberado") == "SIM")
        {
            Selecionar6SlateGray();
        }

        if (PlayerPrefs.GetString("ThistleLiberado") == "SIM")
        {
            Selecionar7Thistle();
        }

        if (PlayerPrefs.GetString("PurpleLiberado") == "SIM")
        {
            Selecionar8Purple();
        }

        if (PlayerPrefs.GetString("GoldLiberado") == "SIM")
        {
            Selecionar9Gold();
        }

        if (PlayerPrefs.GetString("DarkOrangeLiberado") == "SIM")
        {
            Selecionar10DarkOrange();
        }

        new System.Action[] { Selecionar1Preto, Selecionar2Silver, Selecionar3Indigo, Selecionar4Blue, Selecionar5DeepPink,
            Selecionar6SlateGray, Selecionar7Thistle, Selecionar8Purple, Selecionar9Gold, Selecionar10DarkOrange }[linhaEscolhida - 1]();
    }



    public void VoltarMenu()
    {
        canvasShop.SetActive(false);
    }

    public void MostrarShop()
    {
        canvasShop.SetActive(true);
    }

    public void ClosePanelSemDinheiro()
    {
        PainelSemDinheiro.SetActive(false);
    }




    /// <summary>
    /// Black is the free skin: it is always selectable and marks itself owned, with no price check.
    /// </summary>
    public void Selecionar1Preto()
    {
        //Muda a imagem do preto pra selecionado
        fundo1LinhaPreta.sprite = SELECIONADO;
        //Muda a imagem dos outros para Não selecionado
        fundo2LinhaSilver.sprite = naoSelecionado;
        fundo3LinhaIndigo.sprite = naoSelecionado;
        fundo4LinhaBlue.sprite = naoSelecionado;
        fundo5LinhaDeepPink.sprite = naoSelecionado;
        fundo6LinhaSlateGray.sprite = naoSelecionado;
        fundo7LinhaThistle.sprite = naoSelecionado;
        fundo8LinhaPurple.sprite = naoSelecionado;
        fundo9LinhaGold.sprite = naoSelecionado;
        fundo10LinhaDarkOrange.sprite = naoSelecionado;
        //Aqui altera o numero no Pref de Skin
        PlayerPrefs.SetInt("Linha", 1);
        PlayerPrefs.SetString("PretoLiberado", "SIM");
    }





    /// <summary>
    /// Owned skins are selected at once; otherwise the price is checked against the live balance
    /// and either the confirm or the no-money popup opens. Prices rise by 100 per skin, from 100
    /// for Silver up to 900 for DarkOrange.
    /// </summary>
    public void Selecionar2Silver()
    {
        //se o botão do silver estiver liberado...
        if (PlayerPrefs.GetString("SilverLiberado") == "SIM")
        {
            //Aqui altera o numero no Pref de Skin
            PlayerPrefs.SetInt("Linha", 2);
            //Muda a imagem do silver pra selecionado
            fundo1LinhaPreta.sprite = naoSelecionado;
            fundo2LinhaSilver.sprite = SELECIONADO;
            fundo3LinhaIndigo.sprite = naoSelecionado;
            fundo4LinhaBlue.sprite = naoSelecionado;
            fundo5LinhaDeepPink.sprite = naoSelecionado;
            fundo6LinhaSlateGray.sprite = naoSelecionado;
            fundo7LinhaThistle.sprite = naoSelecionado;
            fundo8LinhaPurple.sprite = naoSelecionado;
            fundo9LinhaGold.sprite = naoSelecionado;
            fundo10LinhaDarkOrange.sprite = naoSelecionado;
            //Se já foi comprado, não aparece o valor do botão e sim "Comprado"
            texto2CompradoSilver.SetActive(true);
            texto2PrecoSilver.SetActive(false);
        }
        else if (Dinheiro.Instance.qtdDinheiro >= 100)
        {
            PainelConfirmarCompra.SetActive(true);
            // Remembered so the shared confirm button knows which skin and price to charge.
            numLinha = 2;

        }
        else
        {
            PainelSemDinheiro.SetActive(true);
        }
    }





    public void Selecionar3Indigo()
    {
        if (PlayerPrefs.GetString("IndigoLiberado") == "SIM")
        {
            PlayerPrefs.SetInt("Linha", 3);
            //Muda a imagem do 3 pra selecionado
            fundo1LinhaPreta.sprite = naoSelecionado;
            fundo2LinhaSilver.sprite = naoSelecionado;
            fundo3LinhaIndigo.sprite = SELECIONADO;
            fundo4LinhaBlue.sprite = naoSelecionado;
            fundo5LinhaDeepPink.sprite = naoSelecionado;
            fundo6LinhaSlateGray.sprite = naoSelecionado;
            fundo7LinhaThistle.sprite = naoSelecionado;
            fundo8LinhaPurple.sprite = naoSelecionado;
            fundo9LinhaGold.sprite = naoSelecionado;
            fundo10LinhaDarkOrange.sprite = naoSelecionado;
            //Se já foi comprado, não aparece o valor do botão e sim "Comprado"
            texto3CompradoIndigo.SetActive(true);
            texto3PrecoIndigo.SetActive(false);
        }
        else if (Dinheiro.Instance.qtdDinheiro >= 200)
        {

            PainelConfirmarCompra.SetActive(true);
            numLinha = 3;
        }
        else
        {
            PainelSemDinheiro.SetActive(true);
        }
    }





    public void Selecionar4Blue()
    {
        if (PlayerPrefs.GetString("BlueLiberado") == "SIM")
        {
            PlayerPrefs.SetInt("Linha", 4);
            //Muda a imagem do 4 pra selecionado
            fundo1LinhaPreta.sprite = naoSelecionado;
            fundo2LinhaSilver.sprite = naoSelecionado;
            fundo3LinhaIndigo.sprite = naoSelecionado;
            fundo4LinhaBlue.sprite = SELECIONADO;
            fundo5LinhaDeepPink.sprite = naoSelecionado;
            fundo6LinhaSlateGray.sprite = naoSelecionado;
            fundo7LinhaThistle.sprite = naoSelecionado;
            fundo8LinhaPurple.sprite = naoSelecionado;
            fundo9LinhaGold.sprite = naoSelecionado;
            fundo10LinhaDarkOrange.sprite = naoSelecionado;
            //Se já foi comprado, não aparece o valor do botão e sim "Comprado"
            texto4CompradoBlue.SetActive(true);
            texto4PrecoBlue.SetActive(false);
        }
        else if (Dinheiro.Instance.qtdDinheiro >= 300)
        {

            PainelConfirmarCompra.SetActive(true);
            numLinha = 4;
        }
        else
        {
            PainelSemDinheiro.SetActive(true);
        }
    }





    public void Selecionar5DeepPink()
    {
        if (PlayerPrefs.GetString("DeepPinkLiberado") == "SIM")
        {
            PlayerPrefs.SetInt("Linha", 5);
            //Muda a imagem do 5 pra selecionado
            fundo1LinhaPreta.sprite = naoSelecionado;
            fundo2LinhaSilver.sprite = naoSelecionado;
            fundo3LinhaIndigo.sprite = naoSelecionado;
            fundo4LinhaBlue.sprite = naoSelecionado;
            fundo5LinhaDeepPink.sprite = SELECIONADO;
            fundo6LinhaSlateGray.sprite = naoSelecionado;
            fundo7LinhaThistle.sprite = naoSelecionado;
            fundo8LinhaPurple.sprite = naoSelecionado;
            fundo9LinhaGold.sprite = naoSelecionado;
            fundo10LinhaDarkOrange.sprite = naoSelecionado;
            //Se já foi comprado, não aparece o valor do botão e sim "Comprado"
            texto5CompradoDeepPink.SetActive(true);
            texto5PrecoDeepPink.SetActive(false);
        }
        else if (Dinheiro.Instance.qtdDinheiro >= 400)
        {
            PainelConfirmarCompra.SetActive(true);
            numLinha = 5;
        }
        else
        {
            PainelSemDinheiro.SetActive(true);
        }
    }





    public void Selecionar6SlateGray()
    {
        if (PlayerPrefs.GetString("SlateGrayLiberado") == "SIM")
        {
            PlayerPrefs.SetInt("Linha", 6);
            //Muda a imagem do 6 pra selecionado
            fundo1LinhaPreta.sprite = naoSelecionado;
            fundo2LinhaSilver.sprite = naoSelecionado;
            fundo3LinhaIndigo.sprite = naoSelecionado;
            fundo4LinhaBlue.sprite = naoSelecionado;
            fundo5LinhaDeepPink.sprite = naoSelecionado;
            fundo6LinhaSlateGray.sprite = SELECIONADO;
            fundo7LinhaThistle.sprite = naoSelecionado;
            fundo8LinhaPurple.sprite = naoSelecionado;
            fundo9LinhaGold.sprite = naoSelecionado;
            fundo10LinhaDarkOrange.sprite = naoSelecionado;
            //Se já foi comprado, não aparece o valor do botão e sim "Comprado"
            texto6CompradoSlateGray.SetActive(true);
            texto6PrecoSlateGray.SetActive(false);
        }
        else if (Dinheiro.Instance.qtdDinheiro >= 500)
        {
            PainelConfirmarCompra.SetActive(true);
            numLinha = 6;

        }
        else
        {
            PainelSemDinheiro.SetActive(true);
        }
    }





    public void Selecionar7Thistle()
    {
        if (PlayerPrefs.GetString("ThistleLiberado") == "SIM")
        {

            PlayerPrefs.SetInt("Linha", 7);
            //Muda a imagem do 7 pra selecionado
            fundo1LinhaPreta.sprite = naoSelecionado;
            fundo2LinhaSilver.sprite = naoSelecionado;
            fundo3LinhaIndigo.sprite = naoSelecionado;
            fundo4LinhaBlue.sprite = naoSelecionado;
            fundo5LinhaDeepPink.sprite = naoSelecionado;
            fundo6LinhaSlateGray.sprite = naoSelecionado;
            fundo7LinhaThistle.sprite = SELECIONADO;
            fundo8LinhaPurple.sprite = naoSelecionado;
            fundo9LinhaGold.sprite = naoSelecionado;
            fundo10LinhaDarkOrange.sprite = naoSelecionado;
            //Se já foi comprado, não aparece o valor do botão e sim "Comprado"
            texto7CompradoThistle.SetActive(true);
            texto7PrecoThistle.SetActive(false);
        }
        else if (Dinheiro.Instance.qtdDinheiro >= 600)
        {

            PainelConfirmarCompra.SetActive(true);
            numLinha = 7;
        }
        else
        {
            PainelSemDinheiro.SetActive(true);
        }
    }





    public void Selecionar8Purple()
    {
        if (PlayerPrefs.GetString("PurpleLiberado") == "SIM")
        {
            PlayerPrefs.SetInt("Linha", 8);
            //Muda a imagem do 8 pra selecionado
            fundo1LinhaPreta.sprite = naoSelecionado;
            fundo2LinhaSilver.sprite = naoSelecionado;
            fundo3LinhaIndigo.sprite = naoSelecionado;
            fundo4LinhaBlue.sprite = naoSelecionado;
            fundo5LinhaDeepPink.sprite = naoSelecionado;
            fundo6LinhaSlateGray.sprite = naoSelecionado;
            fundo7LinhaThistle.sprite = naoSelecionado;
            fundo8LinhaPurple.sprite = SELECIONADO;
            fundo9LinhaGold.sprite = naoSelecionado;
            fundo10LinhaDarkOrange.sprite = naoSelecionado;
            //Se já foi comprado, não aparece o valor do botão e sim "Comprado"
            texto8CompradoPurple.SetActive(true);
            texto8PrecoPurple.SetActive(false);
        }
        else if (Dinheiro.Instance.qtdDinheiro >= 700)
        {
            PainelConfirmarCompra.SetActive(true);
            numLinha = 8;
        }
        else
        {
            PainelSemDinheiro.SetActive(true);
        }
    }





    public void Selecionar9Gold()
    {
        if (PlayerPrefs.GetString("GoldLiberado") == "SIM")
        {
            PlayerPrefs.SetInt("Linha", 9);
            //Muda a imagem do 9 pra selecionado
            fundo1LinhaPreta.sprite = naoSelecionado;
            fundo2LinhaSilver.sprite = naoSelecionado;
            fundo3LinhaIndigo.sprite = naoSelecionado;
            fundo4LinhaBlue.sprite = naoSelecionado;
            fundo5LinhaDeepPink.sprite = naoSelecionado;
            fundo6LinhaSlateGray.sprite = naoSelecionado;
            fundo7LinhaThistle.sprite = naoSelecionado;
            fundo8LinhaPurple.sprite = naoSelecionado;
            fundo9LinhaGold.sprite = SELECIONADO;
            fundo10LinhaDarkOrange.sprite = naoSelecionado;
            //Se já foi comprado, não aparece o valor do botão e sim "Comprado"
            texto9CompradoGold.SetActive(true);
            texto9PrecoGold.SetActive(false);
        }
        else if (Dinheiro.Instance.qtdDinheiro >= 800)
        {

            PainelConfirmarCompra.SetActive(true);
            numLinha = 9;
        }
        else
        {
            PainelSemDinheiro.SetActive(true);
        }
    }




    public void Selecionar10DarkOrange()
    {
        if (PlayerPrefs.GetString("DarkOrangeLiberado") == "SIM")
        {
            PlayerPrefs.SetInt("Linha", 10);
            //Muda a imagem do 10 pra selecionado
            fundo1LinhaPreta.sprite = naoSelecionado;
            fundo2LinhaSilver.sprite = naoSelecionado;
            fundo3LinhaIndigo.sprite = naoSelecionado;
            fundo4LinhaBlue.sprite = naoSelecionado;
            fundo5LinhaDeepPink.sprite = naoSelecionado;
            fundo6LinhaSlateGray.sprite = naoSelecionado;
            fundo7LinhaThistle.sprite = naoSelecionado;
            fundo8LinhaPurple.sprite = naoSelecionado;
            fundo9LinhaGold.sprite = naoSelecionado;
            fundo10LinhaDarkOrange.sprite = SELECIONADO;
            //Se já foi comprado, não aparece o valor do botão e sim "Comprado"
            texto10CompradoDarkOrange.SetActive(true);
            texto10PrecoDarkOrange.SetActive(false);
        }
        else if (Dinheiro.Instance.qtdDinheiro >= 900)
        {

            PainelConfirmarCompra.SetActive(true);
            numLinha = 10;
        }
        else
        {
            PainelSemDinheiro.SetActive(true);
        }
    }








    #region Comprar Com Dinheiro
    /// <summary>
    /// Cancelling only hides the popup; numLinha keeps its value until another skin button sets it.
    /// </summary>
    public void NaoConfirmar()
    {

        PainelConfirmarCompra.SetActive(false);

    }

    /// <summary>
    /// Charges the price for the pending skin, then selects it and marks it owned. Each price here
    /// must equal the threshold in that skin's Selecionar method; for example Silver checks 100 and
    /// removes 100.
    /// </summary>
    public void ConfirmarComprar()
    {
        // Any value outside 2 to 10, such as the starting 0, matches no case and the popup stays
        // open.
        switch (numLinha)
        {

            case 2:
                // Money is removed before the label is refreshed, so the label shows the balance
                // after the purchase, for example 250 minus 100 shows 150.
                Dinheiro.Instance.RemoverDinheiro(100);
                PlayerPrefs.SetInt("Linha", 2);
                qtdDinheiro.text = PlayerPrefs.GetInt("Dinheiro").ToString();
                //Muda a imagem do silver pra selecionado
                fundo1LinhaPreta.sprite = naoSelecionado;
                fundo2LinhaSilver.sprite = SELECIONADO;
                fundo3LinhaIndigo.sprite = naoSelecionado;
                fundo4LinhaBlue.sprite = naoSelecionado;
                fundo5LinhaDeepPink.sprite = naoSelecionado;
                fundo6LinhaSlateGray.sprite = naoSelecionado;
                fundo7LinhaThistle.sprite = naoSelecionado;
                fundo8LinhaPurple.sprite = naoSelecionado;
                fundo9LinhaGold.sprite = naoSelecionado;
                fundo10LinhaDarkOrange.sprite = naoSelecionado;
                //Se já foi comprado, não aparece o valor do botão e sim "Comprado"
                texto2CompradoSilver.SetActive(true);
                texto2PrecoSilver.SetActive(false);
                //Como se já foi comprado, é 100% liberado a skin
                PlayerPrefs.SetString("SilverLiberado", "SIM");
                //Faz o popup de confirmar compra sumir
                PainelConfirmarCompra.SetActive(false);
                break;


            case 3:
                Dinheiro.Instance.RemoverDinheiro(200);
                PlayerPrefs.SetInt("Linha", 3);
                qtdDinheiro.text = PlayerPrefs.GetInt("Dinheiro").ToString();
                //Muda a imagem do 3 pra selecionado
                fundo1LinhaPreta.sprite = naoSelecionado;
                fundo2LinhaSilver.sprite = naoSelecionado;
                fundo3LinhaIndigo.sprite = SELECIONADO;
                fundo4LinhaBlue.sprite = naoSelecionado;
                fundo5LinhaDeepPink.sprite = naoSelecionado;
                fundo6LinhaSlateGray.sprite = naoSelecionado;
                fundo7LinhaThistle.sprite = naoSelecionado;
                fundo8LinhaPurple.sprite = naoSelecionado;
                fundo9LinhaGold.sprite = naoSelecionado;
                fundo10LinhaDarkOrange.sprite = naoSelecionado;
                //Se já foi comprado, não aparece o valor do botão e sim "Comprado"
                texto3CompradoIndigo.SetActive(true);
                texto3PrecoIndigo.SetActive(false);
                //Como se já foi comprado, é 100% liberado a skin
                PlayerPrefs.SetString("IndigoLiberado", "SIM");
                //Faz o popup de confirmar compra sumir
                PainelConfirmarCompra.SetActive(false);
                break;


            case 4:
                Dinheiro.Instance.RemoverDinheiro(300);
                PlayerPrefs.SetInt("Linha", 4);
                qtdDinheiro.text = PlayerPrefs.GetInt("Dinheiro").ToString();
                //Muda a imagem do 4 pra selecionado
                fundo1LinhaPreta.sprite = naoSelecionado;
                fundo2LinhaSilver.sprite = naoSelecionado;
                fundo3LinhaIndigo.sprite = naoSelecionado;
                fundo4LinhaBlue.sprite = SELECIONADO;
                fundo5LinhaDeepPink.sprite = naoSelecionado;
                fundo6LinhaSlateGray.sprite = naoSelecionado;
                fundo7LinhaThistle.sprite = naoSelecionado;
                fundo8LinhaPurple.sprite = naoSelecionado;
                fundo9LinhaGold.sprite = naoSelecionado;
                fundo10LinhaDarkOrange.sprite = naoSelecionado;
                //Se já foi comprado, não aparece o valor do botão e sim "Comprado"
                texto4CompradoBlue.SetActive(true);
                texto4PrecoBlue.SetActive(false);
                //Como se já foi comprado, é 100% liberado a skin
                PlayerPrefs.SetString("BlueLiberado", "SIM");
                //Faz o popup de confirmar compra sumir
                PainelConfirmarCompra.SetActive(false);
                break;


            case 5:
                Dinheiro.Instance.RemoverDinheiro(400);
                PlayerPrefs.SetInt("Linha", 5);
                qtdDinheiro.text = PlayerPrefs.GetInt("Dinheiro").ToString();
                //Muda a imagem do 5 pra selecionado
                fundo1LinhaPreta.sprite = naoSelecionado;
                fundo2LinhaSilver.sprite = naoSelecionado;
                fundo3LinhaIndigo.sprite = naoSelecionado;
                fundo4LinhaBlue.sprite = naoSelecionado;
                fundo5LinhaDeepPink.sprite = SELECIONADO;
                fundo6LinhaSlateGray.sprite = naoSelecionado;
                fundo7LinhaThistle.sprite = naoSelecionado;
                fundo8LinhaPurple.sprite = naoSelecionado;
                fundo9LinhaGold.sprite = naoSelecionado;
                fundo10LinhaDarkOrange.sprite = naoSelecionado;
                //Se já foi comprado, não aparece o valor do botão e sim "Comprado"
                texto5CompradoDeepPink.SetActive(true);
                texto5PrecoDeepPink.SetActive(false);
                //Como se já foi comprado, é 100% liberado a skin
                PlayerPrefs.SetString("DeepPinkLiberado", "SIM");
                //Faz o popup de confirmar compra sumir
                PainelConfirmarCompra.SetActive(false);
                break;


            case 6:
                Dinheiro.Instance.RemoverDinheiro(500);
                PlayerPrefs.SetInt("Linha", 6);
                qtdDinheiro.text = PlayerPrefs.GetInt("Dinheiro").ToString();
                //Muda a imagem do 6 pra selecionado
                fundo1LinhaPreta.sprite = naoSelecionado;
                fundo2LinhaSilver.sprite = naoSelecionado;
                fundo3LinhaIndigo.sprite = naoSelecionado;
                fundo4LinhaBlue.sprite = naoSelecionado;
                fundo5LinhaDeepPink.sprite = naoSelecionado;
                fundo6LinhaSlateGray.sprite = SELECIONADO;
                fundo7LinhaThistle.sprite = naoSelecionado;
                fundo8LinhaPurple.sprite = naoSelecionado;
                fundo9LinhaGold.sprite = naoSelecionado;
                fundo10LinhaDarkOrange.sprite = naoSelecionado;
                //Se já foi comprado, não aparece o valor do botão e sim "Comprado"
                texto6CompradoSlateGray.SetActive(true);
                texto6PrecoSlateGray.SetActive(false);
                //Como se já foi comprado, é 100% liberado a skin
                PlayerPrefs.SetString("SlateGrayLiberado", "SIM");
                //Faz o popup de confirmar compra sumir
                PainelConfirmarCompra.SetActive(false);
                break;


            case 7:
                Dinheiro.Instance.RemoverDinheiro(600);
                PlayerPrefs.SetInt("Linha", 7);
                qtdDinheiro.text = PlayerPrefs.GetInt("Dinheiro").ToString();
                //Muda a imagem do 7 pra selecionado
                fundo1LinhaPreta.sprite = naoSelecionado;
                fundo2LinhaSilver.sprite = naoSelecionado;
                fundo3LinhaIndigo.sprite = naoSelecionado;
                fundo4LinhaBlue.sprite = naoSelecionado;
                fundo5LinhaDeepPink.sprite = naoSelecionado;
                fundo6LinhaSlateGray.sprite = naoSelecionado;
                fundo7LinhaThistle.sprite = SELECIONADO;
                fundo8LinhaPurple.sprite = naoSelecionado;
                fundo9LinhaGold.sprite = naoSelecionado;
                fundo10LinhaDarkOrange.sprite = naoSelecionado;
                //Se já foi comprado, não aparece o valor do botão e sim "Comprado"
                texto7CompradoThistle.SetActive(true);
                texto7PrecoThistle.SetActive(false);
                //Como se já foi comprado, é 100% liberado a skin
                PlayerPrefs.SetString("ThistleLiberado", "SIM");
                //Faz o popup de confirmar compra sumir
                PainelConfirmarCompra.SetActive(false);
                break;


            case 8:
                Dinheiro.Instance.RemoverDinheiro(700);
                PlayerPrefs.SetInt("Linha", 8);
                qtdDinheiro.text = PlayerPrefs.GetInt("Dinheiro").ToString();
                //Muda a imagem do 8 pra selecionado
                fundo1LinhaPreta.sprite = naoSelecionado;
                fundo2LinhaSilver.sprite = naoSelecionado;
                fundo3LinhaIndigo.sprite = naoSelecionado;
                fundo4LinhaBlue.sprite = naoSelecionado;
                fundo5LinhaDeepPink.sprite = naoSelecionado;
                fundo6LinhaSlateGray.sprite = naoSelecionado;
                fundo7LinhaThistle.sprite = naoSelecionado;
                fundo8LinhaPurple.sprite = SELECIONADO;
                fundo9LinhaGold.sprite = naoSelecionado;
                fundo10LinhaDarkOrange.sprite = naoSelecionado;
                //Se já foi comprado, não aparece o valor do botão e sim "Comprado"
                texto8CompradoPurple.SetActive(true);
                texto8PrecoPurple.SetActive(false);
                //Como se já foi comprado, é 100% liberado a skin
                PlayerPrefs.SetString("PurpleLiberado", "SIM");
                //Faz o popup de confirmar compra sumir
                PainelConfirmarCompra.SetActive(false);
                break;


            case 9:
                Dinheiro.Instance.RemoverDinheiro(800);
                PlayerPrefs.SetInt("Linha", 9);
                qtdDinheiro.text = PlayerPrefs.GetInt("Dinheiro").ToString();
                //Muda a imagem do 9 pra selecionado
                fundo1LinhaPreta.sprite = naoSelecionado;
                fundo2LinhaSilver.sprite = naoSelecionado;
                fundo3LinhaIndigo.sprite = naoSelecionado;
                fundo4LinhaBlue.sprite = naoSelecionado;
                fundo5LinhaDeepPink.sprite = naoSelecionado;
                fundo6LinhaSlateGray.sprite = naoSelecionado;
                fundo7LinhaThistle.sprite = naoSelecionado;
                fundo8LinhaPurple.sprite = naoSelecionado;
                fundo9LinhaGold.sprite = SELECIONADO;
                fundo10LinhaDarkOrange.sprite = naoSelecionado;
                //Se já foi comprado, não aparece o valor do botão e sim "Comprado"
                texto9CompradoGold.SetActive(true);
                texto9PrecoGold.SetActive(false);
                //Como se já foi comprado, é 100% liberado a skin
                PlayerPrefs.SetString("GoldLiberado", "SIM");
                //Faz o popup de confirmar compra sumir
                PainelConfirmarCompra.SetActive(false);
                break;


            case 10:
                Dinheiro.Instance.RemoverDinheiro(900);
                PlayerPrefs.SetInt("Linha", 10);
                qtdDinheiro.text = PlayerPrefs.GetInt("Dinheiro").ToString();
                //Muda a imagem do 10 pra selecionado
                fundo1LinhaPreta.sprite = naoSelecionado;
                fundo2LinhaSilver.sprite = naoSelecionado;
                fundo3LinhaIndigo.sprite = naoSelecionado;
                fundo4LinhaBlue.sprite = naoSelecionado;
                fundo5LinhaDeepPink.sprite = naoSelecionado;
                fundo6LinhaSlateGray.sprite = naoSelecionado;
                fundo7LinhaThistle.sprite = naoSelecionado;
                fundo8LinhaPurple.sprite = naoSelecionado;
                fundo9LinhaGold.sprite = naoSelecionado;
                fundo10LinhaDarkOrange.sprite = SELECIONADO;
                //Se já foi comprado, não aparece o valor do botão e sim "Comprado"
                texto10CompradoDarkOrange.SetActive(true);
                texto10PrecoDarkOrange.SetActive(false);
                //Como se já foi comprado, é 100% liberado a skin
                PlayerPrefs.SetString("DarkOrangeLiberado", "SIM");
                //Faz o popup de confirmar compra sumir
                PainelConfirmarCompra.SetActive(false);
                break;
        }
    }
    #endregion

}
