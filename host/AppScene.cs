// AppScene: builds the app's scene in code, as Unity would load it from the scene file: the
// objects, children and engine components the scripts look up, the prefabs they instantiate,
// the values the inspector holds and the initial active states (see shared/engine-standin.md
// 2.4-2.12 and section 3). Texts the app shows come from the scripts; the scene adds no art.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using static SceneKit;

/// <summary>
/// Builds, in code, the object tree the app's scripts reach through AppManager fields and by child
/// name. Build creates an AppScene and runs BuildScene. BuildScene first creates the root managers
/// and links them to each other, then fills AppManager's inspector values, then builds the Canvas
/// pages, header, footer, pop-ups and overlays, and finally the prefabs. Every builder writes into
/// the private app field, so app must be set at the top of BuildScene before anything else runs.
/// Child names such as Scroll/Mask/Content, Content and FundoContactos are resolved here with Find,
/// so renaming a node breaks those lookups. Every page builder except BuildHomePage leaves its page
/// inactive.
/// </summary>
public class AppScene
{
    // Group table rows per group panel, and final classification places, the scene provides.
    public const int GroupRows = 10;
    /// <summary>
    /// GroupPanel names its rows from 0 to GroupRows-1, while ClassificationPanel names its rows
    /// from 1 to ClassificationRows. With these values, group rows are "0".."9" and classification
    /// rows are "1".."20".
    /// </summary>
    public const int ClassificationRows = 20;

    /// <summary>
    /// These public fields are filled by BuildScene and exposed to whoever called Build.
    /// </summary>
    public AppManager AppManager;
    public CommunicationManager CommunicationManager;
    public ClickManager ClickManager;
    public Camera Camera;
    public GameObject Canvas;
    /// <summary>
    /// Gets each object created through Root, in creation order: AppManager, CommunicationManager,
    /// Main Camera, ClickManager and Canvas. Prefabs from BuildPrefabs are not added to it.
    /// </summary>
    public List<GameObject> Roots = new List<GameObject>();

    /// <summary>
    /// Holds the same object as the public AppManager field. The builders below write through this
    /// shorter name.
    /// </summary>
    AppManager app;

    /// <summary>Builds the scene; serverUrl is the tournament server, e.g. http://127.0.0.1:5080.</summary>
    public static AppScene Build(string serverUrl)
    {
        // A new instance is built on every call, so two calls give two independent scene trees.
        AppScene scene = new AppScene();
        scene.BuildScene(serverUrl);
        return scene;
    }

    /// <summary>The CommunicationManager's Main_url for a server address.</summary>
    public static string ApiUrl(string serverUrl)
    {
        return serverUrl.TrimEnd('/') + "/api/communication/";
    }

    GameObject Root(string name)
    {
        // A null parent makes this a top-level object, which is why it is also recorded in Roots.
        GameObject go = Node(name, null);
        Roots.Add(go);
        return go;
    }

    void BuildScene(string serverUrl)
    {
        // The AppManager is created first because every later step, including the
        // CommunicationManager and ClickManager wiring, refers to app.
        app = Root("AppManager").AddComponent<AppManager>();
        AppManager = app;

        CommunicationManager = Root("CommunicationManager").AddComponent<CommunicationManager>();
        CommunicationManager.TheAppManager = app;
        CommunicationManager.TheLoadScenes = null;
        CommunicationManager.Main_url = ApiUrl(serverUrl);
        // This completes a two-way link: the CommunicationManager points to the AppManager and the
        // AppManager points back to it.
        app.TheCommunicationManager = CommunicationManager;

        Camera = Root("Main Camera").AddComponent<Camera>();
        ClickManager = Root("ClickManager").AddComponent<ClickManager>();
        // The ClickManager uses the camera created just above, so these two roots must be built in
        // this order.
        ClickManager.CameraUI = Camera;
        ClickManager.TheAppManager = app;

        // This must run before the UI builders. FooterButton reads Cores.Ganhou and Cores.Branco,
        // and PressColour reads Cores.FundoCizentoClaro, so building first would pick up unset
        // colours.
        SetInspectorValues();

        // Creation order is sibling order under Canvas. In Unity UI later siblings draw over
        // earlier ones, so the overlays built last (Loading and the error windows) cover the
        // pages, header and footer.
        Canvas = Root("Canvas");
        Transform canvas = Canvas.transform;
        BuildHomePage(canvas);
        BuildEquipas(canvas);
        BuildJogos(canvas);
        BuildTabela(canvas);
        BuildEliminatoria(canvas);
        BuildRelatorio(canvas);
        BuildContactos(canvas);
        BuildLogin(canvas);
        BuildHeader(canvas);
        BuildFooter(canvas);
        BuildPopUps(canvas);
        BuildOverlays(canvas);
        // Prefabs come last and are not placed under Canvas. They are only stored on AppManager
        // for later instantiation.
        BuildPrefabs();
    }

    void SetInspectorValues()
    {
        // Placeholder images here and below carry only a name, since the scene adds no art.
        app.NoPhoto = Placeholder("NoPhoto");

        // "sub-8" agrees with the rest of the initial state: AgeTab underlines only the index-0
        // (Sub8) tab, and BuildTabela leaves only the Sub8 panel active.
        app.Competicoes.EscalaoEscolhido = "sub-8";
        app.Competicoes.IdSub8 = "1";
        app.Competicoes.IdSub10 = "2";
        app.Competicoes.IdSub12 = "3";
        app.Competicoes.IdPublicidade = 4;
        // Admin starts false. Admin-only items such as LugarEstadoJogo are accordingly built
        // inactive.
        app.Competicoes.Admin = false;
        app.Competicoes.Senha = "";

        app.Cores.Sub8 = Rgb(58, 154, 217);
        app.Cores.Sub10 = Rgb(230, 126, 34);
        app.Cores.Sub12 = Rgb(142, 68, 173);
        app.Cores.LetrasSelecionadas = Rgb(34, 34, 34);
        app.Cores.LetrasNaoSelecionadas = Rgb(140, 140, 140);
        app.Cores.FundoPar = Rgb(247, 247, 247);
        app.Cores.FundoImpar = Rgb(237, 237, 237);
        // FundoCizentoClaro is the pressed background colour used by PressColour and by the
        // Cancelar button's ButtonAuxComplex.
        app.Cores.FundoCizentoClaro = Rgb(217, 217, 217);
        app.Cores.Perdeu = Rgb(192, 57, 43);
        // Ganhou doubles as the footer icon colour (FooterButton's verdeAlface). Branco marks the
        // selected footer icon and is also passed to Circle.
        app.Cores.Ganhou = Rgb(171, 208, 55);
        app.Cores.Branco = Rgb(255, 255, 255);
        app.Cores.Ouro = Rgb(212, 175, 55);
        app.Cores.Prata = Rgb(192, 192, 192);
        app.Cores.Bronze = Rgb(205, 127, 50);
        app.Cores.Adecorrer = Rgb(46, 204, 113);
        app.Cores.Terminou = Rgb(127, 140, 141);
        app.Cores.Invisivel = Rgb(255, 255, 255, 0);
        app.Cores.Amarelo = Rgb(241, 196, 15);
        app.Cores.Vermelho = Rgb(231, 76, 60);

        app.TipoDeLetra.Regular = PlaceholderFont("Regular");
        app.TipoDeLetra.Bold = PlaceholderFont("Bold");

        app.SeleccaoA.Nome = "Seleção A";
        app.SeleccaoA.Logotipo = Placeholder("SeleccaoA");
        app.SeleccaoB.Nome = "Seleção B";
        app.SeleccaoB.Logotipo = Placeholder("SeleccaoB");

        // The calendar filter starts at "Geral". The group headers built by GroupPanel are named
        // "Grupo A".."Grupo D" and call SelecionaTabelaParaJogos.
        app.JogosMenus.Filtro = "Geral";

        app.EliminatoriaMenus.LogoDaCompeticao = Placeholder("LogoDaCompeticao");
        app.EliminatoriaMenus.LogoDaCompeticaoRedundo = Placeholder("LogoDaCompeticaoRedundo");
    }

    // ---------------------------------------------------------------- pages

    void BuildHomePage(Transform canvas)
    {
        // HomePage is never deactivated here, so it is the page visible at start. This agrees with
        // the Homepage footer button being built as the selected one.
        GameObject page = Node("HomePage", canvas);
        app.Menus.HomePage = page;

        // The header tabs share one parent, which the swipes slide sideways.
        Transform tabs = Node("Separadores", page.transform).transform;
        (app.HomePageCabecalho.SponsersBotao, app.HomePageCabecalho.SponsersTexto, app.HomePageCabecalho.SponsersLinha) = HomeTab(tabs, "Sponsers", "SetHomePageHistoria", 0);
        (app.HomePageCabecalho.MunicipioBotao, app.HomePageCabecalho.MunicipioTexto, app.HomePageCabecalho.MunicipioLinha) = HomeTab(tabs, "Municipio", "SetHomeMunicipio", 1);
        (app.HomePageCabecalho.PadrinhoBotao, app.HomePageCabecalho.PadrinhoTexto, app.HomePageCabecalho.PadrinhoLinha) = HomeTab(tabs, "Padrinho", "SetHomePagePadrinho", 2);
        (app.HomePageCabecalho.RegulamentoBotao, app.HomePageCabecalho.RegulamentoTexto, app.HomePageCabecalho.RegulamentoLinha) = HomeTab(tabs, "Regulamento", "SetHomePageRegulamento", 3);
        (app.HomePageCabecalho.MapaBotao, app.HomePageCabecalho.MapaTexto, app.HomePageCabecalho.MapaLinha) = HomeTab(tabs, "Mapa", "SetHomePageMapa", 4);
        (app.HomePageCabecalho.TurismoBotao, app.HomePageCabecalho.TurismoTexto, app.HomePageCabecalho.TurismoLinha) = HomeTab(tabs, "Turismo", "SetHomePageTourismo", 5);

        // Municipio is the sub-menu shown first: its tab is the selected one.
        app.HomePageCabecalho.MunicipioBotao.GetComponent<BoxCollider2D>().enabled = false;
        // The underline marks the selected tab. It is switched on only for Municipio, together
        // with the collider disabled on the line above.
        app.HomePageCabecalho.MunicipioLinha.SetActive(true);

        // HomeMenu deactivates each sub-menu, so only the one re-enabled below is visible at
        // start.
        app.HomePageMenus.Sponsers = HomeMenu(page.transform, "Sponsers");
        app.HomePageMenus.Municipio = HomeMenu(page.transform, "Municipio");
        app.HomePageMenus.Padrinho = HomeMenu(page.transform, "Padrinho");
        app.HomePageMenus.Regulamento = HomeMenu(page.transform, "Regulamento");
        app.HomePageMenus.Mapa = HomeMenu(page.transform, "Mapa");
        app.HomePageMenus.Turismo = HomeMenu(page.transform, "Turismo");
        app.HomePageMenus.Municipio.SetActive(true);

        // The tourism sub-menu lists the points of interest, each opening its map.
        ButtonColumns(app.HomePageMenus.Turismo.transform.Find("Scroll/Mask/Content"), 1450, 130,
            "GeoIgrejaBoaVentura", "GeoJardimDoCentroDeBoaventura", "GeoIgrejaDaFajaDoPenedo",
            "GeoComplexoBalnearDePontaDelgada", "GeoIgrejaDoBomJesus", "GeoParqueDeMerendasDaLombada",
            "GeoPracaDoRomeiro", "GeoEstradaRegionalPontaDelgadaBoaventura", "GeoGrutasCentroDeVulcanismo",
            "GeoRotaDaCal", "GeoMatrizDeSaoVicente", "GeoIgrejaDoRosario",
            "GeoCapeladeSaoVicenteouCapeladoCalhau", "GeoCapeladeNossaSenhoradeFatimaouCapeladoPicodaCova", "GeoPromenadeSurfZone",
            "GeoParqueUrbano", "GeoParqueDoChaoDosLouros", "JardimDePlantasIndígenas");

        // The way into the admin login.
        Button("Admin", page.transform, "OpenLogin", 1000, 1550, 140, 80);
    }

    (GameObject, GameObject, GameObject) HomeTab(Transform tabs, string name, string onClick, int index)
    {
        // Tabs are 170 wide on a 180 pitch starting at x 90. Index 0 is centred at 90 and index 5
        // at 990, so the six tabs span 5 to 1075 across the 1080 layout.
        GameObject botao = Button(name + "Botao", tabs, onClick, 90 + 180 * index, 1650, 170, 100);
        botao.layer = 9;  // a row that scrolls sideways: a finger moving sideways lets go of the tab
        GameObject texto = TextNode(name + "Texto", botao.transform, "", 0, 0, 150, 60);
        // The underline is 4 high, 45 below the label's centre, and hidden until its tab is
        // selected.
        GameObject linha = ImageNode(name + "Linha", botao.transform, 0, -45, 150, 4);
        linha.SetActive(false);
        return (botao, texto, linha);
    }

    GameObject HomeMenu(Transform page, string name)
    {
        // The Scroll/Mask/Content chain is exactly the path BuildHomePage finds under the Turismo
        // menu to place its buttons. Changing these names breaks that Find.
        GameObject menu = Node(name, page);
        GameObject scroll = Node("Scroll", menu.transform);
        GameObject mask = Node("Mask", scroll.transform);
        Node("Content", mask.transform);
        menu.SetActive(false);
        return menu;
    }

    /// <summary>Buttons in two columns, from top to bottom, one per click method.</summary>
    void ButtonColumns(Transform parent, float top, float step, params string[] onClicks)
    {
        // perColumn is the count halved and rounded up. Turismo's 18 buttons give 9 per column,
        // Contactos' 16 give 8, and an odd count such as 5 gives 3 on the left and 2 on the right.
        int perColumn = (onClicks.Length + 1) / 2;
        for (int i = 0; i < onClicks.Length; i++)
        {
            // Indices below perColumn go to the left column at x 270, the rest to the right at x
            // 810. Each is 520 wide, so the columns sit side by side within 1080.
            float x = i < perColumn ? 270 : 810;
            // The index restarts at the top for the right column. For Turismo (top 1450, step
            // 130), i 8 is at y 410 and i 9 goes back to y 1450 on the right. The height of
            // step-10 leaves a 10-unit gap between buttons.
            float y = top - step * (i % perColumn);
            // The object name and its click method are the same string.
            Button(onClicks[i], parent, onClicks[i], x, y, 520, step - 10);
        }
    }

    /// <summary>The three age-group tabs of a page: a button with its label and underline.</summary>
    (GameObject, GameObject, GameObject) AgeTab(Transform tabs, string sub, string label, string onClick, int index)
    {
        // Three tabs 340 wide centred at 180, 540 and 900 split the 1080 width into thirds.
        GameObject botao = Button(sub + "Botao", tabs, onClick, 180 + 360 * index, 1650, 340, 100);
        GameObject texto = TextNode(sub + "Texto", botao.transform, label, 0, 0, 300, 60);
        GameObject linha = ImageNode(sub + "Linha", botao.transform, 0, -45, 112, 2);
        // Only the first tab (Sub8) starts underlined, matching EscalaoEscolhido "sub-8".
        linha.SetActive(index == 0);
        return (botao, texto, linha);
    }

    /// <summary>A page's list: page/Scroll/{listName}/Content; returns Content.</summary>
    GameObject ListContent(Transform page, string listName)
    {
        // The caller receives Content, whose parent is the named list and whose grandparent is
        // Scroll. BuildJogos relies on that to reach Scroll.
        GameObject scroll = Node("Scroll", page);
        GameObject list = Node(listName, scroll.transform);
        return Node("Content", list.transform);
    }

    void BuildEquipas(Transform canvas)
    {
        GameObject page = Node("Equipas", canvas);
        app.Menus.Equipas = page;
        Transform tabs = Node("Separadores", page.transform).transform;
        (app.EquipasMenus.Sub8Botao, app.EquipasMenus.Sub8Texto, app.EquipasMenus.Sub8Linha) = AgeTab(tabs, "Sub8", "Sub-8", "SetEquipasSub8", 0);
        (app.EquipasMenus.Sub10Botao, app.EquipasMenus.Sub10Texto, app.EquipasMenus.Sub10Linha) = AgeTab(tabs, "Sub10", "Sub-10", "SetEquipasSub10", 1);
        (app.EquipasMenus.Sub12Botao, app.EquipasMenus.Sub12Texto, app.EquipasMenus.Sub12Linha) = AgeTab(tabs, "Sub12", "Sub-12", "SetEquipasSub12", 2);
        // The Equipas list gets no ScrollRect here, unlike the Jogos list.
        app.EquipasMenus.Scrool = ListContent(page.transform, "ListaEquipas");
        page.SetActive(false);
    }

    void BuildJogos(Transform canvas)
    {
        GameObject page = Node("Jogos", canvas);
        app.Menus.Jogos = page;
        Transform tabs = Node("Separadores", page.transform).transform;
        (app.JogosMenus.Sub8Botao, app.JogosMenus.Sub8Texto, app.JogosMenus.Sub8Linha) = AgeTab(tabs, "Sub8", "Sub-8", "SetJogosSub8", 0);
        (app.JogosMenus.Sub10Botao, app.JogosMenus.Sub10Texto, app.JogosMenus.Sub10Linha) = AgeTab(tabs, "Sub10", "Sub-10", "SetJogosSub10", 1);
        (app.JogosMenus.Sub12Botao, app.JogosMenus.Sub12Texto, app.JogosMenus.Sub12Linha) = AgeTab(tabs, "Sub12", "Sub-12", "SetJogosSub12", 2);
        app.JogosMenus.Content = ListContent(page.transform, "ListaJogos");
        // The list scrolls: Content's grandparent holds the ScrollRect.
        app.JogosMenus.Content.transform.parent.parent.gameObject.AddComponent<ScrollRect>();
        page.SetActive(false);
    }

    void BuildTabela(Transform canvas)
    {
        GameObject page = Node("Tabela", canvas);
        app.Menus.Tabela = page;
        Transform tabs = Node("Separadores", page.transform).transform;
        (app.TabelasMenus.Sub8Botao, app.TabelasMenus.Sub8Texto, app.TabelasMenus.Sub8Linha) = AgeTab(tabs, "Sub8", "Sub-8", "SetTabelaSub8", 0);
        (app.TabelasMenus.Sub10Botao, app.TabelasMenus.Sub10Texto, app.TabelasMenus.Sub10Linha) = AgeTab(tabs, "Sub10", "Sub-10", "SetTabelaSub10", 1);
        (app.TabelasMenus.Sub12Botao, app.TabelasMenus.Sub12Texto, app.TabelasMenus.Sub12Linha) = AgeTab(tabs, "Sub12", "Sub-12", "SetTabelaSub12", 2);

        // Each age group has groups A to D.
        ref AppManager.TabelaMenu t = ref app.TabelasMenus;
        (t.Sub8, t.GrupoASub8, t.GrupoBSub8, t.GrupoCSub8, t.GrupoDSub8, t.MelhoresMarcadoresSub8, t.ClassificacaoSub8) = AgeTables(page.transform, "Sub8");
        (t.Sub10, t.GrupoASub10, t.GrupoBSub10, t.GrupoCSub10, t.GrupoDSub10, t.MelhoresMarcadoresSub10, t.ClassificacaoSub10) = AgeTables(page.transform, "Sub10");
        (t.Sub12, t.GrupoASub12, t.GrupoBSub12, t.GrupoCSub12, t.GrupoDSub12, t.MelhoresMarcadoresSub12, t.ClassificacaoSub12) = AgeTables(page.transform, "Sub12");

        // Only the Sub8 panel stays active, in step with the Sub8 tab that AgeTab marks as
        // selected.
        app.TabelasMenus.Sub10.SetActive(false);
        app.TabelasMenus.Sub12.SetActive(false);
        page.SetActive(false);
    }

    /// <summary>An age group's panel, page/SubN/Mask/ContentsubN; returns the inner content.</summary>
    /// <summary>An age group's panel with its groups A to D, top scorers and final classification.</summary>
    (GameObject, GameObject, GameObject, GameObject, GameObject, GameObject, GameObject) AgeTables(Transform page, string sub)
    {
        // AgePanel returns the inner content and hands back the outer panel through its out
        // parameter. For "Sub8" the content is Sub8/Mask/Contentsub8.
        Transform content = AgePanel(page, sub, out GameObject panel);
        // The order of this tuple must match the deconstruction in BuildTabela: panel, groups A to
        // D, top scorers, then classification.
        return (panel, GroupPanel(content, "Grupo A", "GrupoA" + sub), GroupPanel(content, "Grupo B", "GrupoB" + sub),
            GroupPanel(content, "Grupo C", "GrupoC" + sub), GroupPanel(content, "Grupo D", "GrupoD" + sub),
            ContentPanel(content, "MelhoresMarcadores" + sub), ClassificationPanel(content, "Classificacao" + sub));
    }

    Transform AgePanel(Transform page, string sub, out GameObject panel)
    {
        panel = Node(sub, page);
        GameObject mask = Node("Mask", panel.transform);
        // ToLower applies only to the suffix. "Sub10" gives "Contentsub10", while the panel itself
        // keeps the name "Sub10".
        return Node("Content" + sub.ToLower(), mask.transform).transform;
    }

    GameObject ContentPanel(Transform parent, string name)
    {
        GameObject panel = Node(name, parent);
        // GroupPanel and ClassificationPanel both Find this "Content" child to hang their rows on.
        Node("Content", panel.transform);
        return panel;
    }

    /// <summary>
    /// A group's table: a header that filters the calendar by this group (its name is the
    /// group's name) and rows "0".."n-1" with the columns the table fills.
    /// </summary>
    GameObject GroupPanel(Transform parent, string group, string name)
    {
        GameObject panel = ContentPanel(parent, name);
        // The header's height comes from the group's last letter. "Grupo A" gives 'A'-'A' = 0, so
        // y is 1500; "Grupo C" gives 2, so y is 1500-700 = 800; "Grupo D" gives 450.
        float y = 1500 - 350 * (group[group.Length - 1] - 'A');
        GameObject header = Button(group, panel.transform, "SelecionaTabelaParaJogos", 540, y, 1000, 80);
        // The header's label repeats the group name, which is also the header object's own name.
        TextNode("Text", header.transform, group);
        Transform content = panel.transform.Find("Content");
        for (int i = 0; i < GroupRows; i++)
        {
            // Rows are named by their zero-based index, "0" to "9" with GroupRows at 10.
            GameObject row = Node(i.ToString(), content);
            // Each row has its Fundo background first, followed by one text child per column,
            // named by the column.
            ImageNode("Fundo", row.transform);
            foreach (string column in new[] { "Pos", "Equipa", "Jogos", "Vitoria", "Empates", "Derrotas", "GM", "GS", "DG", "Pts" })
            {
                TextNode(column, row.transform);
            }
        }
        return panel;
    }

    /// <summary>The final classification: rows named by place, "1".."n".</summary>
    GameObject ClassificationPanel(Transform parent, string name)
    {
        GameObject panel = ContentPanel(parent, name);
        Transform content = panel.transform.Find("Content");
        // Places start at 1, so a row's name is the place it shows.
        for (int place = 1; place <= ClassificationRows; place++)
        {
            GameObject row = Node(place.ToString(), content);
            ImageNode("Fundo", row.transform);
            TextNode("Pos", row.transform);
            ImageNode("Logo", row.transform);
            TextNode("Nome", row.transform);
        }
        // The classification panel starts hidden, while the group panels and top scorers panel of
        // the same age group stay active.
        panel.SetActive(false);
        return panel;
    }

    void BuildEliminatoria(Transform canvas)
    {
        GameObject page = Node("Eliminatoria", canvas);
        app.Menus.Eliminatoria = page;
        Transform tabs = Node("Separadores", page.transform).transform;
        (app.EliminatoriaMenus.Sub8Botao, app.EliminatoriaMenus.Sub8Texto, app.EliminatoriaMenus.Sub8Linha) = AgeTab(tabs, "Sub8", "Sub-8", "SetEliminatoriaSub8", 0);
        (app.EliminatoriaMenus.Sub10Botao, app.EliminatoriaMenus.Sub10Texto, app.EliminatoriaMenus.Sub10Linha) = AgeTab(tabs, "Sub10", "Sub-10", "SetEliminatoriaSub10", 1);
        (app.EliminatoriaMenus.Sub12Botao, app.EliminatoriaMenus.Sub12Texto, app.EliminatoriaMenus.Sub12Linha) = AgeTab(tabs, "Sub12", "Sub-12", "SetEliminatoriaSub12", 2);

        // The bracket: Arvore is the slots' grandparent, which the code centres.
        GameObject arvore = Node("Arvore", page.transform);
        Transform content = Node("Content", arvore.transform).transform;
        app.EliminatoriaMenus.QuartosFinal1 = BracketSlot(content, "QuartosFinal1");
        app.EliminatoriaMenus.QuartosFinal2 = BracketSlot(content, "QuartosFinal2");
        app.EliminatoriaMenus.QuartosFinal3 = BracketSlot(content, "QuartosFinal3");
        app.EliminatoriaMenus.QuartosFinal4 = BracketSlot(content, "QuartosFinal4");
        app.EliminatoriaMenus.MeiasFinal1 = BracketSlot(content, "MeiasFinal1");
        app.EliminatoriaMenus.MeiasFinal2 = BracketSlot(content, "MeiasFinal2");
        app.EliminatoriaMenus.Final = BracketSlot(content, "Final");
        // Campeao has no Casa/Fora sides, only the winner's icon and name.
        GameObject campeao = Node("Campeao", content);
        ImageNode("VencedorIcon", campeao.transform);
        TextNode("VencedorNome", campeao.transform);
        app.EliminatoriaMenus.Campeao = campeao;

        // The bracket's lines, tinted with the age group's colour.
        app.EliminatoriaMenus.ArvoreQuartosFinal1 = ImageNode("ArvoreQuartosFinal1", arvore.transform);
        app.EliminatoriaMenus.ArvoreQuartosFinal2 = ImageNode("ArvoreQuartosFinal2", arvore.transform);
        app.EliminatoriaMenus.ArvoreQuartosFinal3 = ImageNode("ArvoreQuartosFinal3", arvore.transform);
        app.EliminatoriaMenus.ArvoreQuartosFinal4 = ImageNode("ArvoreQuartosFinal4", arvore.transform);
        app.EliminatoriaMenus.ArvoreMeiasFinal1 = ImageNode("ArvoreMeiasFinal1", arvore.transform);
        app.EliminatoriaMenus.ArvoreMeiasFinal2 = ImageNode("ArvoreMeiasFinal2", arvore.transform);
        page.SetActive(false);
    }

    /// <summary>A knockout match: Casa and Fora, each with Icon, Text and Resultado/Text.</summary>
    GameObject BracketSlot(Transform parent, string name)
    {
        GameObject slot = Node(name, parent);
        // Both sides share the same layout. Each holds two children named "Text": one directly
        // under the side, one under Resultado. Only the path tells them apart.
        foreach (string side in new[] { "Casa", "Fora" })
        {
            GameObject team = Node(side, slot.transform);
            ImageNode("Icon", team.transform);
            TextNode("Text", team.transform);
            GameObject resultado = Node("Resultado", team.transform);
            TextNode("Text", resultado.transform);
        }
        return slot;
    }

    void BuildRelatorio(Transform canvas)
    {
        GameObject page = Node("RelatorioJogos", canvas);
        app.Menus.RelatorioJogos = page;

        // The match: both teams, score or time, round and date, field and referee.
        GameObject jogo = Node("Jogo", page.transform);
        // The home and away icons sit under LugarCasa and LugarFora, and each team name under its
        // Legenda node.
        ImageNode("Icon", Node("LugarCasa", jogo.transform).transform);
        TextNode("Nome", Node("LegendaCasa", jogo.transform).transform);
        GameObject resultado = Node("Resultado", jogo.transform);
        ImageNode("Fundo", resultado.transform);
        TextNode("Text", resultado.transform);
        TextNode("Nome", Node("LegendaFora", jogo.transform).transform);
        ImageNode("Icon", Node("LugarFora", jogo.transform).transform);
        TextNode("Campo", jogo.transform);
        TextNode("Arbitro", jogo.transform);
        app.FolhaDeJogo.Jogo = jogo;

        // The state buttons, shown to the admin only.
        GameObject estado = Node("LugarEstadoJogo", page.transform);
        // The three state buttons are centred at x 180, 540 and 900 in thirds of the width. Each
        // gets a Fundo background child.
        ImageNode("Fundo", Button("Agendado", estado.transform, "MudarEstadoAgendado", 180, 1450, 340, 100).transform);
        ImageNode("Fundo", Button("ComecarJogo", estado.transform, "MudarEstadoComecar", 540, 1450, 340, 100).transform);
        ImageNode("Fundo", Button("TerminarJogo", estado.transform, "MudarEstadoTerminado", 900, 1450, 340, 100).transform);
        // The group starts hidden, consistent with Admin being false at start.
        estado.SetActive(false);
        app.FolhaDeJogo.LugarEstadoJogo = estado;

        // Both squads: Painel/Scroll/Lista/FichaDeJogoCasa|Fora/Content (the code moves the
        // three levels above the home list): a centred panel, its list 40 in from each side.
        GameObject painel = Node("Painel", page.transform, 540, -167.2f, 1080, 1272);
        // Scroll's y of 636 is exactly half of Painel's 1272 height.
        GameObject scroll = Node("Scroll", painel.transform, 0, 636, 1080, 1371.6f);
        GameObject lista = Node("Lista", scroll.transform, 0, 655, 1000, 1371.6f);
        // Both squads share the one Lista, and each squad has its own Content for its player rows.
        app.FolhaDeJogo.LugarJogadoresCasa = Node("FichaDeJogoCasa", lista.transform);
        Node("Content", app.FolhaDeJogo.LugarJogadoresCasa.transform);
        app.FolhaDeJogo.LugarJogadoresFora = Node("FichaDeJogoFora", lista.transform);
        Node("Content", app.FolhaDeJogo.LugarJogadoresFora.transform);

        // The way back to the calendar.
        AnimChild(Button("VoltarCalendario", page.transform, "Desenrrasque", 540, 290, 400, 80));
        // Like the other pages, the match report starts hidden.
        page.SetActive(false);
    }

    void BuildContactos(Transform canvas)
    {
        GameObject page = Node("Contactos", canvas);
        app.Menus.Contactos = page;
        // Closing slides the panel up; the clip's event hides it.
        AddClips(page, "MoveParaBaixoContacto", null, "MoveParaCimaContacto", "ApagaOsContactos");
        // ContactosAnimation is attached to the same page that carries the clips added above.
        page.AddComponent<ContactosAnimation>();
        // These 16 buttons give 8 per column. With step 150 they run from y 1450 down to
        // 1450-150*7 = 400 in each column.
        ButtonColumns(page.transform, 1450, 150,
            "CallEmergencia", "CallBombeiros", "CallCentroDeSaude", "CallHospital",
            "CallPSP", "CallGNR", "CallTaxis", "CallRALMENEX",
            "GeoBombeiros", "GeoCentroDeSaude", "GeoHospital", "GeoPSP",
            "GeoGNR", "GeoTaxis", "GeoRALMENEX", "SetSiteWelvobexContacos");
        page.SetActive(false);
    }

    void BuildLogin(Transform canvas)
    {
        GameObject page = Node("PaginaLogin", canvas);
        GameObject texto = Node("Texto", page.transform);
        // The input field and the text line above it (y 1250) share the Texto parent.
        Node("InputField", texto.transform, 540, 1100, 800, 100).AddComponent<InputField>();
        TextNode("Texto", texto.transform, "", 540, 1250, 800, 100);
        GameObject verificar = Button("Verificar", page.transform, "VerificaLogin", 540, 900, 400, 120);
        // Verificar takes its background under an anim child. Fechar has no anim child, so it gets
        // its pressed colour through PressColour instead.
        ImageNode("Fundo", AnimChild(verificar).transform);
        PressColour(Button("Fechar", page.transform, "FechaLogin", 540, 700, 400, 120));
        page.SetActive(false);
        // The login page is stored on ObjectosGerais, not on Menus with the footer pages.
        app.ObjectosGerais.PaginaLogin = page;
    }

    void BuildHeader(Transform canvas)
    {
        GameObject header = Node("Cabecalho", canvas);
        // The starting title matches the Municipio sub-menu shown first on the home page.
        app.ObjectosGerais.Titulo = TextNode("Titulo", header.transform, "Município", 540, 1830, 600, 100);
        app.ObjectosGerais.BarraDoEscalao = ImageNode("BarraDoEscalao", header.transform, 540, 1760, 1080, 20);
        // Full width: it widens on screens wider than the layout's base aspect.
        app.ObjectosGerais.BarraDoEscalao.AddComponent<AspectRatio>().resize = true;
        app.ObjectosGerais.BarraDoEscalao.SetActive(false);
        // Back starts hidden because the first page is the home page.
        app.ObjectosGerais.Back = Button("Back", header.transform, "Back", 70, 1830, 120, 120);
        app.ObjectosGerais.Back.SetActive(false);
        // The reload button is not stored anywhere; it acts only through its Reload click.
        Button("Actualizar", header.transform, "Reload", 1010, 1830, 120, 120);
    }

    void BuildFooter(Transform canvas)
    {
        GameObject footer = Node("Rodape", canvas);
        // With 180-wide buttons at x 90 + 180 * index, the six footer buttons tile the 1080 width
        // exactly: index 0 at 90, index 5 at 990.
        app.Rodape.Homepage = FooterButton(footer.transform, "Homepage", "SetHomepage", "BckVerde", 0);
        app.Rodape.Equipas = FooterButton(footer.transform, "Equipas", "SetEquipa", "BckVerde", 1);
        app.Rodape.Jogos = FooterButton(footer.transform, "Jogos", "SetJogo", "BckVerde", 2);
        app.Rodape.Grupos = FooterButton(footer.transform, "Grupos", "SetGrupo", "BckVerde", 3);
        app.Rodape.Quartos = FooterButton(footer.transform, "Quartos", "SetEliminatoria", "BckVerde", 4);
        // Contactos is the only footer button whose circle has a different name. Its
        // FundoContactos circle is found by that name on the next line.
        GameObject contactos = FooterButton(footer.transform, "Contactos", "Contactos", "FundoContactos", 5);
        app.ObjectosGerais.FundoContactos = contactos.transform.Find("FundoContactos").gameObject;

        // The home page is open: its footer button is the selected one, with a white icon.
        app.Rodape.Homepage.GetComponent<BoxCollider2D>().enabled = false;
        // This overrides the Ganhou colour that FooterButton gave the icon, marking the home
        // button as the open one.
        app.Rodape.Homepage.transform.Find("Icon").GetComponent<Image>().color = app.Cores.Branco;
    }

    GameObject FooterButton(Transform footer, string name, string onClick, string circleName, int index)
    {
        GameObject button = Button(name, footer, onClick, 90 + 180 * index, 100, 180, 200);
        GameObject circle = ImageNode(circleName, button.transform, 0, 0, 150, 150);
        GameObject icon = ImageNode("Icon", button.transform, 0, 0, 80, 80);
        // Every footer icon starts in the Ganhou colour; only the Homepage icon is switched to
        // white afterwards.
        Color verdeAlface = app.Cores.Ganhou;
        icon.GetComponent<Image>().color = verdeAlface;
        Circle(circle, icon, verdeAlface, app.Cores.Branco);
        return button;
    }

    void BuildPopUps(Transform canvas)
    {
        // The state change question.
        GameObject estado = Node("PopUpMudaEstadoDeJogo", canvas);
        GameObject popUp = Node("PopUp", estado.transform);
        TextNode("Texto", popUp.transform, "", 540, 1100, 900, 200);
        // Each Sim/Nao button gets a Fundo background and pressed colour from PressColour. They
        // sit at x 300 and 780.
        PressColour(Button("Sim", popUp.transform, "FazerOUpdadeEstado", 300, 850, 400, 120));
        PressColour(Button("Nao", popUp.transform, "CancelaUpdateEstado", 780, 850, 400, 120));
        estado.SetActive(false);
        app.FolhaDeJogo.PopUpMudaEstadoDeJogo = estado;

        // The player pop-up: the player's goals and cards, with their plus and minus buttons.
        GameObject geral = Node("PopUpGeral", canvas);
        GameObject info = Node("InfoDoJogador", geral.transform);
        ImageNode("Icon", info.transform);
        TextNode("Numero", info.transform);
        TextNode("Nome", info.transform);
        // InfoDoJogador mirrors PlayerPrefab's children (Numero, Nome, Golos/Text, Golos/Autogolo,
        // Disciplina) and adds an Icon. Here the goal text starts at "0".
        GameObject golos = ImageNode("Golos", info.transform);
        TextNode("Text", golos.transform, "0");
        ImageNode("Autogolo", golos.transform).SetActive(false);
        golos.SetActive(false);
        // Like the goals badge, the card slots start inactive.
        CardSlots(info.transform).SetActive(false);

        app.RelatorioDeJogoJogador.PopUpGeral = geral;
        app.RelatorioDeJogoJogador.InfoDoJogador = info;
        // The counters are stacked 150 apart at y 1200, 1050 and 900. The what argument builds the
        // click names, so "Amarelo" gives MaisAmareloJogadorRelatorio and
        // MenosAmareloJogadorRelatorio.
        app.RelatorioDeJogoJogador.Golos = Counter(geral.transform, "Golos", "Golos", 1200);
        app.RelatorioDeJogoJogador.Amarelos = Counter(geral.transform, "Amarelos", "Amarelo", 1050);
        app.RelatorioDeJogoJogador.Vermelhos = Counter(geral.transform, "Vermelhos", "Vermelho", 900);
        GameObject gravar = Button("Gravar", geral.transform, "GuardarRelatorioDeJogoJogador", 300, 700, 400, 120);
        ImageNode("Fundo", AnimChild(gravar).transform);
        app.RelatorioDeJogoJogador.Gravar = gravar;
        GameObject cancelar = Button("Cancelar", geral.transform, "CancelarRelatorioDeJogador", 780, 700, 400, 120);
        // Cancelar uses ButtonAuxComplex rather than ButtonAux, with the same kind of Fundo image
        // and pressed colour.
        cancelar.AddComponent<ButtonAuxComplex>().TextOrImages = new[] { new ButtonAuxComplex.ListTextOrImages { TheImage = Fundo(cancelar), PressedColor = app.Cores.FundoCizentoClaro } };
        geral.SetActive(false);
    }

    /// <summary>A button without an "anim" child: its background "Fundo" takes the pressed colour through a ButtonAux.</summary>
    void PressColour(GameObject button)
    {
        // Fundo creates the background child on each call, so the button should not already have a
        // Fundo of its own.
        button.AddComponent<ButtonAux>().TextOrImages = new[] { new ButtonAux.ListTextOrImages { TheImage = Fundo(button), PressedColor = app.Cores.FundoCizentoClaro } };
    }

    static Image Fundo(GameObject button)
    {
        // This adds a new "Fundo" image under the button and returns its Image component; it does
        // not look up an existing one.
        return ImageNode("Fundo", button.transform).GetComponent<Image>();
    }

    /// <summary>A Mais/Menos pair, e.g. MaisGolosJogadorRelatorio and MenosGolosJogadorRelatorio.</summary>
    GameObject Counter(Transform parent, string name, string what, float y)
    {
        GameObject counter = Node(name, parent);
        // Mais sits on the right at x 780 and Menos on the left at x 300. Each puts its Icon under
        // an anim child.
        ImageNode("Icon", AnimChild(Button("Mais", counter.transform, "Mais" + what + "JogadorRelatorio", 780, y, 200, 120)).transform);
        ImageNode("Icon", AnimChild(Button("Menos", counter.transform, "Menos" + what + "JogadorRelatorio", 300, y, 200, 120)).transform);
        return counter;
    }

    /// <summary>The three card slots; their names say the card ("-" none, "A" yellow, "V" red).</summary>
    static GameObject CardSlots(Transform parent)
    {
        GameObject disciplina = Node("Disciplina", parent);
        for (int i = 0; i < 3; i++)
        {
            // All three slots start named "-", the no-card state in the naming rule above.
            ImageNode("-", disciplina.transform);
        }
        return disciplina;
    }

    void BuildOverlays(Transform canvas)
    {
        // Loading covers the screen on the blocking layer 21, so touches don't get through.
        GameObject loading = ImageNode("Loading", canvas, 540, 960, 1080, 1920);
        // The collider matches the full 1080x1920 layout size, so the whole screen is covered.
        loading.layer = 21;
        loading.AddComponent<BoxCollider2D>().size = new Vector2(1080, 1920);
        app.ObjectosGerais.Loading = loading;

        // The error windows close themselves when tapped.
        app.ObjectosGerais.ErroLoadingInicial = Button("ErroLoadingInicial", canvas, "TryAgain", 540, 960, 1080, 1920);
        app.ObjectosGerais.ErroActualizar = Button("ErroActualizar", canvas, "CloseWindow", 540, 960, 1080, 1920);
        app.ObjectosGerais.ErroActualizarJogador = Button("ErroActualizarJogador", canvas, "CloseWindowErroActualizarJogador", 540, 960, 1080, 1920);
        app.ObjectosGerais.ErroActualizarJogo = Button("ErroActualizarJogo", canvas, "CloseWindowErroActualizarJogo", 540, 960, 1080, 1920);
        // All four error windows start hidden. Each one fills the whole layout and calls its own
        // close or retry method when tapped.
        app.ObjectosGerais.ErroLoadingInicial.SetActive(false);
        app.ObjectosGerais.ErroActualizar.SetActive(false);
        app.ObjectosGerais.ErroActualizarJogador.SetActive(false);
        app.ObjectosGerais.ErroActualizarJogo.SetActive(false);

        // TimerNotificacao is an empty node and starts hidden.
        app.ObjectosGerais.TimerNotificacao = Node("TimerNotificacao", canvas);
        app.ObjectosGerais.TimerNotificacao.SetActive(false);
    }

    // ---------------------------------------------------------------- prefabs

    void BuildPrefabs()
    {
        // A team: crest and name; tapping it shows the team's games.
        GameObject equipa = RowPrefab("Equipa", "SelecionaEquipaParaJogos", 1000, 120);
        // The team prefab's crest and name sit under an anim child, whereas the Jogo prefab's
        // children hang directly on the row.
        GameObject anim = AnimChild(equipa);
        ImageNode("Brazao", anim.transform);
        TextNode("Text", anim.transform);
        app.EquipasMenus.Prefab = equipa;

        // A game of the calendar; tapping it opens its report.
        GameObject jogo = RowPrefab("Jogo", "SetRelatorioDeJogo", 1000, 200);
        // Under this row, LugarCasa and LugarFora each hold an Icon and a Text, and Resultado
        // holds a Fundo and a Text.
        TextNode("Grupo", jogo.transform);
        TextNode("Data", jogo.transform);
        GameObject casa = Node("LugarCasa", jogo.transform);
        ImageNode("Icon", casa.transform);
        TextNode("Text", casa.transform);
        GameObject resultado = Node("Resultado", jogo.transform);
        ImageNode("Fundo", resultado.transform);
        TextNode("Text", resultado.transform);
        GameObject fora = Node("LugarFora", jogo.transform);
        ImageNode("Icon", fora.transform);
        TextNode("Text", fora.transform);
        ImageNode("Legenda", jogo.transform);
        app.JogosMenus.Prefab = jogo;

        // An ad between the calendar's games; tapping it opens the ad's site.
        GameObject pub = RowPrefab("Publicidade", "ClickPublicidade", 1000, 200);
        // The ad row is the same size as a game row (1000x200), so it can sit in the same calendar
        // list.
        ImageNode("Fundo", pub.transform);
        ImageNode("Logo", pub.transform);
        TextNode("Text", pub.transform);
        app.JogosMenus.PublicidadePrefab = pub;

        // A top scorer (not touchable).
        GameObject marcador = GameObject.CreatePrefab("MelhorMarcador");
        // The top scorer is made with CreatePrefab directly, not RowPrefab, because it has no
        // click method.
        ImageNode("Fundo", marcador.transform);
        TextNode("Pos", marcador.transform);
        ImageNode("Logo", marcador.transform);
        TextNode("Nome", marcador.transform);
        TextNode("Golos", marcador.transform);
        app.TabelasMenus.PrefabMelhorMarcador = marcador;

        // Home and away players come from the same builder, so both share one child layout and one
        // click method.
        app.FolhaDeJogo.JogadorCasa = PlayerPrefab("JogadorCasa");
        app.FolhaDeJogo.JogadorFora = PlayerPrefab("JogadorFora");
    }

    /// <summary>A player of the match sheet: number, name, goals badge (own-goal mark inside) and cards.</summary>
    static GameObject PlayerPrefab(string name)
    {
        // Player rows are 500 wide and 100 high, half the width of the 1000-wide row prefabs.
        GameObject jogador = RowPrefab(name, "SelecionarJogadorRelatorio", 500, 100);
        TextNode("Numero", jogador.transform);
        TextNode("Nome", jogador.transform);
        GameObject golos = ImageNode("Golos", jogador.transform);
        TextNode("Text", golos.transform);
        // As in InfoDoJogador, the own-goal mark lives inside the goals badge, and both start
        // hidden.
        ImageNode("Autogolo", golos.transform).SetActive(false);
        golos.SetActive(false);
        CardSlots(jogador.transform);
        return jogador;
    }
}
