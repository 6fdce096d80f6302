/*
 * Registers a builder for the menu and for each of the 25 levels under the scene names that
 * SceneManager.LoadScene is given, and each builder recreates its scene in code. A builder creates
 * objects through Objeto, Script and Texto, and sets the fields a scene file would have set. It
 * ends with LigarTudo, which walks every object tree and has Ligar fill by reflection any public
 * field of a game script still left empty. LigarTudo fills only empty fields, so explicit wiring
 * must come before it. Levels differ only through their number, which picks the running direction,
 * the name, the creator and the leaderboard.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the game's scenes in code, as Unity would load them from the scene files: the objects
/// the scripts look up or are wired to, and the values the Inspector would hold. There is no art:
/// sprites are blank placeholders named after their field.
/// </summary>
public static class Cenas
{
    /// <summary>The layer of the ground, the one the player's ground check looks at.</summary>
    public const int CamadaChao = 8;

    /// <summary>
    /// Indexed by level number minus one in Fase, so its 25 names cover exactly Fase1 to Fase25:
    /// level 1 gets the first name and level 25 the last.
    /// </summary>
    static readonly string[] nomesDasFases =
    {
        "Primeiro Risco", "Ponte Curta", "Degraus", "Abismo", "Meia-Volta", "Moedas no Ar", "Espinhos",
        "Salto de Fé", "Caminho Estreito", "Outro Lado", "Escada Quebrada", "Vale", "Torre", "Labirinto",
        "Queda Livre", "Ilhas", "Zigue-Zague", "Muralha", "Travessia", "De Volta", "Caverna", "Corredeira",
        "Cume", "Tempestade", "Linha Final"
    };

    /// <summary>
    /// Read only for levels that are multiples of six, at index n / 6 - 1: levels 6, 12, 18 and 24
    /// take indexes 0 to 3, the only multiples of six up to 25.
    /// </summary>
    static readonly string[] criadores = { "Lucas", "Bia", "Rafa", "Duda" };

    public static void Registrar()
    {
        Motor.RegistrarCena("Menu", Menu);
        for (int i = 1; i <= 25; i++)
        {
            // A fresh copy for each iteration. The for loop's i is a single variable, so lambdas
            // that captured it would all see its final value, 26, once the loop ends.
            int n = i;
            Motor.RegistrarCena("Fase" + n, () => Fase(n));
        }
    }

    static void Menu()
    {
        var camera = Camera();
        var menu = Script<MenuPrincipal>("MenuPrincipal");
        menu.cameraPrincipal = camera.transform;
        menu.transformNavegacoes = Enumerable.Range(0, 4).Select(i => Objeto("Navegacao" + i, menu.transform, true, new Vector3(i * 20, 0))).Select(g => g.transform).ToArray();
        menu.titulo = Objeto("titulo", menu.transform, false);
        menu.selecionarPersonagem = Objeto("selecionarPersonagem", menu.transform, false);
        menu.selecionarFase = Objeto("selecionarFase", menu.transform, false);
        menu.creditos = Objeto("creditos", menu.transform, false);

        Script<NaoDestruirSomDeFundo>("SomDeFundo");
        Script<TargetFPS>("TargetFPS");
        // Each entry binds a key and a Text inside one panel to its strings in the order
        // Portuguese then English, matching Idioma.PT = 0 and Idioma.ENG = 1, the index each list
        // is read with.
        Script<IdiomaConfig>("Idioma").traducao = new List<Traducao>
        {
            Traducao("jogar", Texto("TextoJogar", menu.titulo.transform), "Jogar", "Play"),
            Traducao("loja", Texto("TextoLoja", menu.selecionarPersonagem.transform), "Escolha a cor da linha", "Choose the line colour"),
            Traducao("fases", Texto("TextoFases", menu.selecionarFase.transform), "Escolha a fase", "Choose the level"),
            Traducao("creditos", Texto("TextoCreditos", menu.creditos.transform), "Créditos", "Credits")
        };
        Objeto("BotaoIdioma", null, true, default, typeof(Image)).AddComponent<TrocarIdioma>();
        Objeto("BotaoSom", null, true, default, typeof(Image)).AddComponent<SomOnOff>();

        var shop = Script<Shop>("Shop");
        shop.canvasShop = Objeto("canvasShop", shop.transform);
        // Ligar runs on the shop before LigarTudo, with canvasShop as parent, so every field it
        // fills becomes a child of the canvas rather than of the Shop object. The lines after it
        // rely on those fields, such as the two panels, now existing.
        Ligar(shop, shop.canvasShop.transform);
        // Ligar created every still-empty GameObject field inactive, and this turns the price
        // objects back on. Each public Shop field whose name contains Preco must therefore hold a
        // GameObject, or the cast throws.
        foreach (var f in typeof(Shop).GetFields().Where(f => f.Name.Contains("Preco"))) ((GameObject)f.GetValue(shop)).SetActive(true);
        Texto("Mensagem", shop.PainelSemDinheiro.transform, "Moedas insuficientes");
        Texto("Mensagem", shop.PainelConfirmarCompra.transform, "Confirmar compra?");
        Script<Dinheiro>("Dinheiro");

        var estatisticas = Script<EstatisticasDoJogo>("Estatisticas");
        estatisticas.estatisticas = Objeto("estatisticas", estatisticas.transform, false);
        estatisticas.PanelMortes = Objeto("PanelMortes", estatisticas.estatisticas.transform);
        estatisticas.textoTotalMortes = Objeto("textoTotalMortes", estatisticas.estatisticas.transform);
        var mortes = estatisticas.gameObject.AddComponent<TextMortes>();
        mortes.totalMortes = Texto("totalMortes", estatisticas.textoTotalMortes.transform);
        Ligar(mortes, estatisticas.PanelMortes.transform);
        var fases = estatisticas.gameObject.AddComponent<FasesReferencias>();
        // Sets fase1 to fase25 by name, each SceneField carrying the same scene name registered in
        // Registrar. A missing field would make GetField return null and SetValue throw.
        for (int i = 1; i <= 25; i++) typeof(FasesReferencias).GetField("fase" + i).SetValue(fases, new SceneField { sceneName = "Fase" + i });

        Script<FacebookEPlayeAppStore>("Facebook");
        Script<GoScene>("GoScene");
        Script<Reload>("Reload");
        Script<MoneyGame>("MoneyGame");
        Objeto("Nuvens", null, true, new Vector3(-8, 4), typeof(SpriteRenderer)).AddComponent<MoverNuvens>().velocidade = 0.5f;
        Objeto("Fundo", null, true, default, typeof(MeshRenderer)).AddComponent<MoverOffSet>().velocidade = 0.1f;
        Objeto("IconeDaLoja", null, true, default, typeof(Image)).AddComponent<TrocarImagemAndroidIOS>();
        // Comes last so that it fills only what the lines above left empty, including every field
        // of the scripts added with Script.
        LigarTudo();
    }

    static void Fase(int n)
    {
        // Every fifth level runs left and the rest run right. lado is +1 or -1 and mirrors the x
        // of the level objects below. Level 10: 10 % 5 == 0, so direita is false, lado is -1 and
        // Final sits at x = -30.
        bool direita = n % 5 != 0;
        float lado = direita ? 1 : -1;
        Camera();
        var direcao = Script<DirecaoDoJogo>("DirecaoDoJogo");
        direcao.correrDireita = direita;
        direcao.correrEsquerda = !direita;

        var chao = Objeto("Chao", null, true, new Vector3(0, -1), typeof(BoxCollider2D));
        chao.layer = CamadaChao;
        chao.GetComponent<BoxCollider2D>().size = new Vector2(400, 1);

        // The player comes before the GameController: PlayerController.Start must read the revive
        // flag before GameController.Start clears it.
        var player = Objeto("Player", null, true, default, typeof(Rigidbody2D), typeof(Animator), typeof(SpriteRenderer), typeof(BoxCollider2D));
        player.tag = "Player";
        player.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Static;
        var controle = player.AddComponent<PlayerController>();
        controle.ativarCorrerSo = true;
        // 1 << 8 = 256, a mask holding only the ground's layer; groundCheck sits 0.5 below the
        // player's origin.
        controle.whatIsGround = 1 << CamadaChao;
        controle.groundCheck = Objeto("groundCheck", player.transform, true, new Vector3(0, -0.5f)).transform;

        var jogo = Script<GameController>("GameController");
        jogo.gameOver = Objeto("gameOver", jogo.transform, false);
        jogo.gameOverRecordeDeLinhas = Texto("gameOverRecordeDeLinhas", jogo.gameOver.transform);
        jogo.qtdMoedas = Texto("qtdMoedas", jogo.gameOver.transform);
        jogo.ganhou = Objeto("ganhou", jogo.transform, false);
        jogo.totalLinhasFase = Texto("totalLinhasFase", jogo.ganhou.transform);
        jogo.recordeDeLinhas = Texto("recordeDeLinhas", jogo.ganhou.transform);
        jogo.retornarGame = Objeto("retornarGame", jogo.transform, false, default, typeof(Text));
        jogo.desenhar = Objeto("Desenhar", null, false);

        // The Line template is active itself but sits under an inactive Prefabs root. It is
        // therefore never active in the hierarchy, and Tela, which skips inactive objects, does
        // not list it.
        var linha = Objeto("Line", Objeto("Prefabs", null, false).transform, true, default, typeof(LineRenderer), typeof(EdgeCollider2D)).AddComponent<Line>();
        linha.cor1Preta = new Color(0, 0, 0);
        linha.cor2Silver = new Color(0.75f, 0.75f, 0.75f);
        linha.cor3Indigo = new Color(0.29f, 0, 0.51f);
        linha.cor4Blue = new Color(0, 0, 1);
        linha.cor5DeepPink = new Color(1, 0.08f, 0.58f);
        linha.cor6SlateGray = new Color(0.44f, 0.5f, 0.56f);
        linha.cor7Thistle = new Color(0.85f, 0.75f, 0.85f);
        linha.cor8Purple = new Color(0.5f, 0, 0.5f);
        linha.cor9Gold = new Color(1, 0.84f, 0);
        linha.cor10DarkOrange = new Color(1, 0.55f, 0);
        jogo.desenhar.AddComponent<LineCreator>().linePrefab = linha.gameObject;

        var ranking = Objeto("Leaderboard");
        var social = Script<FacebookAndPlayFabFunctions>("FacebookAndPlayfab");
        // One Leaderboard object and one FacebookAndPlayfab object are shared by GameController,
        // FacebookAndPlayFabFunctions and GameControllerExemple, so all three point at the same
        // instances.
        jogo.leaderboard = social.Leaderboard = ranking;
        jogo.facebookAndPlayfab = social.gameObject;
        var exemple = Script<GameControllerExemple>("GameControllerExemple");
        exemple.LeaderboardObject = ranking;
        exemple.PlayFabAndFacebook = social.gameObject;
        social.DialogLoggedIn = Objeto("DialogLoggedIn", social.transform, false);
        social.DialogUsername = Texto("DialogUsername", social.DialogLoggedIn.transform);
        social.DialogProfilePic = Objeto("DialogProfilePic", social.DialogLoggedIn.transform, true, default, typeof(Image));
        social.DialogLoggedOut = Objeto("DialogLoggedOut", social.transform);
        social.scrollbar = Objeto("Scrollbar", ranking.transform, true, default, typeof(Scrollbar)).GetComponent<Scrollbar>();
        social.ScrollContent = Objeto("ScrollContent", ranking.transform);
        // Fifty inactive ranking rows, Player (1) to Player (50), under ScrollContent, each with
        // rank, name and score Texts and an avatar Image.
        for (int i = 1; i <= 50; i++)
        {
            var linhaDoRanking = Objeto("Player (" + i + ")", social.ScrollContent.transform, false).transform;
            Texto("FriendRank", linhaDoRanking);
            Texto("FriendName", linhaDoRanking);
            Texto("FriendScore", linhaDoRanking);
            Objeto("FriendAvatar", linhaDoRanking, true, default, typeof(Image));
        }
        social.linkGame = "https://example.com/jogo";
        social.gameTitle = "Linhas";
        social.message = "Desenhe o caminho com menos linhas!";
        social.gamePicture = "https://example.com/jogo.png";

        var indicador = Script<IndicadorDeFase>("IndicadorDeFase");
        indicador.fase = nomesDasFases[n - 1];
        indicador.indicadorFase = n;
        // Level 12: 12 % 6 == 0, so the creator is criadores[12 / 6 - 1] = criadores[1]. Level 13
        // gets an empty string.
        indicador.nomeDoCriador = n % 6 == 0 ? criadores[n / 6 - 1] : string.Empty;

        var intro = Script<MoverPainelComNome>("Intro");
        intro.nome = Objeto("nome", intro.transform, true, new Vector3(-800, 0), typeof(RectTransform)).GetComponent<RectTransform>();
        intro.referencia = Objeto("referencia", intro.transform, true, default, typeof(RectTransform)).GetComponent<RectTransform>();
        intro.referencia2 = Objeto("referencia2", intro.transform, true, new Vector3(800, 0), typeof(RectTransform)).GetComponent<RectTransform>();
        intro.indicadorFase = Objeto("IndicadorFase");
        intro.nomeCriador = Objeto("NomeCriador");
        Objeto("PularIntro").tag = "PularIntro";
        var nomeDaFase = Script<MostrarNomeDoCriadorDaFase>("NomeDaFase");
        nomeDaFase.numeroFases = 25;
        nomeDaFase.nomeFase = Objeto("nomeFase", intro.nome);
        nomeDaFase.textoNomeFase = Texto("textoNomeFase", nomeDaFase.nomeFase.transform);
        nomeDaFase.nomeFase2 = Objeto("nomeFase2", intro.nome);
        nomeDaFase.textoNomeFase2 = Texto("textoNomeFase2", nomeDaFase.nomeFase2.transform);
        nomeDaFase.nomeFaseGrande = Objeto("nomeFaseGrande", intro.nome);
        nomeDaFase.textoNomeFaseGrande = Texto("textoNomeFaseGrande", nomeDaFase.nomeFaseGrande.transform);
        nomeDaFase.textoIndicadorFase = Texto("textoIndicadorFase", intro.indicadorFase.transform);
        nomeDaFase.textoNomeDoCriador = Texto("textoNomeDoCriador", intro.nomeCriador.transform);

        var hud = Script<ContadorDeLinhas>("ContadorDeLinhas");
        // textoDinheiro is not set here: LigarTudo finds no Text on the ContadorDeLinhas object
        // and creates a child named textoDinheiro holding one.
        hud.textoLinhas = Texto("textoLinhas", hud.transform, "0");
        Script<Dinheiro>("Dinheiro");
        Script<AdsScript>("AdsScript");
        Script<VerVideoPorDinheiro>("VerVideoPorDinheiro");
        var leaderboard = Script<UpdateLeaderboard>("UpdateLeaderboard");
        leaderboard.gameTitleId = "5E1A7";
        leaderboard.RankingName = "RankingFase" + n;
        Script<TempoEpontos>("TempoEpontos").cronometroText = Texto("cronometroText", null, "0");

        // Level objects lie along the run at x = 4, 6, 8, 12, 15, 18 and 30 times lado, so on
        // level 5 Moeda1 is at (-4, 0). The spike gets only its Espinho tag, no script.
        Objeto("Moeda1", null, true, new Vector3(4 * lado, 0), typeof(SpriteRenderer), typeof(BoxCollider2D)).AddComponent<MoedaColetavel>();
        Objeto("Moeda2", null, true, new Vector3(6 * lado, 0), typeof(SpriteRenderer), typeof(BoxCollider2D)).AddComponent<MoedaColetavel>();
        Objeto("Tutorial", null, true, new Vector3(8 * lado, 0), typeof(BoxCollider2D)).AddComponent<Tutorial>();
        Objeto("Espinho", null, true, new Vector3(12 * lado, -0.3f), typeof(SpriteRenderer), typeof(BoxCollider2D)).tag = "Espinho";
        Objeto("Inimigo", null, true, new Vector3(15 * lado, 0), typeof(SpriteRenderer), typeof(BoxCollider2D)).AddComponent<MatarPlayer>();
        Objeto("ItemVirar", null, true, new Vector3(18 * lado, 0), typeof(SpriteRenderer), typeof(BoxCollider2D)).AddComponent<ItemVirarPersonagem>();
        Objeto("Final", null, true, new Vector3(30 * lado, 0), typeof(SpriteRenderer), typeof(BoxCollider2D)).AddComponent<FinalDaFase>();
        Script<Reload>("Reload");
        LigarTudo();
    }

    static GameObject Camera()
    {
        var camera = Objeto("Main Camera", null, true, new Vector3(0, 0, -10), typeof(Camera));
        camera.tag = "MainCamera";
        return camera;
    }

    /// <summary>
    /// Creates the object with the listed components and parents it with SetParent(pai, false); a
    /// null pai leaves it a root. It then sets the position, local to that parent, and sets the
    /// active state last.
    /// </summary>
    static GameObject Objeto(string nome, Transform pai = null, bool ativo = true, Vector3 posicao = default, params Type[] componentes)
    {
        var g = new GameObject(nome, componentes);
        g.transform.SetParent(pai, false);
        g.transform.localPosition = posicao;
        g.SetActive(ativo);
        return g;
    }

    static T Script<T>(string nome) where T : Component => Objeto(nome).AddComponent<T>();

    static Text Texto(string nome, Transform pai, string texto = "")
    {
        var t = Objeto(nome, pai, true, default, typeof(Text)).GetComponent<Text>();
        t.text = texto;
        return t;
    }

    static Traducao Traducao(string referencia, Text texto, string pt, string eng)
        => new Traducao { traducaoRef = referencia, traducaoText = texto, traducoes = new List<string> { pt, eng } };

    static void LigarTudo()
    {
        // Gathers every MonoBehaviour from each root and all its descendants, inactive ones
        // included, whose type comes from the game's assembly (the one holding GameController), so
        // engine components such as Text are skipped. ToList fixes the set first, so objects that
        // Ligar creates in the loop are not visited.
        var scripts = Motor.Raizes.SelectMany(Arvore).SelectMany(g => g.GetComponents<MonoBehaviour>())
            .Where(s => s.GetType().Assembly == typeof(GameController).Assembly).ToList();
        foreach (var s in scripts) Ligar(s, s.transform);
    }

    static IEnumerable<GameObject> Arvore(GameObject g)
        => new[] { g }.Concat(Enumerable.Range(0, g.transform.childCount).SelectMany(i => Arvore(g.transform.GetChild(i).gameObject)));

    /// <summary>
    /// Fills the Inspector fields still empty, as a scene file would: a component the object has
    /// itself, else a child named after the field holding it (a GameObject field gets an inactive
    /// child: a panel the script shows) or a blank sprite.
    /// </summary>
    static void Ligar(Component script, Transform pai)
    {
        foreach (var f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            var valor = f.GetValue(script);
            // A UnityEngine.Object counts as empty through its bool conversion, any other value
            // only when null. Value types such as int or bool are never null and so are always
            // skipped, and a null field of a type not handled below stays null.
            if (valor is UnityEngine.Object o ? o : valor != null) continue;
            var tipo = f.FieldType;
            // Branch order matters. A GameObject gets an inactive child. A Transform or subclass
            // gets an active child, with the subclass, such as RectTransform, added as a
            // component. Any other Component is taken from the script's own object when present,
            // else from a new active child. A Sprite gets a blank one.
            if (tipo == typeof(GameObject))
                f.SetValue(script, Objeto(f.Name, pai, false));
            else if (typeof(Transform).IsAssignableFrom(tipo))
                f.SetValue(script, Objeto(f.Name, pai, true, default, tipo == typeof(Transform) ? Type.EmptyTypes : new[] { tipo }).transform);
            else if (typeof(Component).IsAssignableFrom(tipo))
                f.SetValue(script, script.gameObject.GetComponent(tipo) ?? Objeto(f.Name, pai, true, default, tipo).GetComponent(tipo));
            else if (tipo == typeof(Sprite))
            {
                // A 1x1 texture covered whole, with the pivot at the bottom-left corner; the field
                // name set next is what Tela prints in brackets.
                var sprite = Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), Vector2.zero);
                sprite.name = f.Name;
                f.SetValue(script, sprite);
            }
        }
    }
}
