using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using System.Text.RegularExpressions;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;
using Firebase.Analytics;

public partial class AppManager : MonoBehaviour
{
    public CommunicationManager TheCommunicationManager;
    private string[] FormFields;
    public static string UserID;
    public static string System_Language;

    public Sprite NoPhoto;

    //Competição
    public TheCompeticoes Competicoes;

    public TheEliminatoriaIds EliminatoriaIdsSub8;
    public TheEliminatoriaIds EliminatoriaIdsSub10;
    public TheEliminatoriaIds EliminatoriaIdsSub12;

    public TheContadorParaGeradorDeJogos ContadorParaGeradorDeJogosSub8;
    public TheContadorParaGeradorDeJogos ContadorParaGeradorDeJogosSub10;
    public TheContadorParaGeradorDeJogos ContadorParaGeradorDeJogosSub12;

    public ListaDeTabelas[] ResolverPosicoes;

    //Cor
    public Cor Cores;
    public Fonte TipoDeLetra;

    [Header("Main Scenes")]
    //Os 3 Menus
    public SceneMenus Menus;

    [Header("Scene GameObjects")]
    //Objectos Gerais
    public Geral ObjectosGerais;

    //A barra do rodape
    public BotMenu Rodape;

    [Header("HomePage")]
    //Os Menus da HomePage
    public HomepageMenu HomePageMenus;

    //Os botões do cabeçalho da HomePage
    public HomepageButtons HomePageCabecalho;

    [Header("Equipas")]
    //Monstra das Publicidades 
    public ListaDePub[] ListaPub;

    //Os Menus das equipas
    public EquipasMenu EquipasMenus;

    //A lista de equipas
    public ListaDeEquipas[] ListaDeEquipasSub8;
    public ListaDeEquipas[] ListaDeEquipasSub10;
    public ListaDeEquipas[] ListaDeEquipasSub12;

    public ListaDeEquipas SeleccaoA;
    public ListaDeEquipas SeleccaoB;

    //Variaveis Boolean que faze com que so entre na função uma ves
    private bool TemSub8Equipas = false;
    private bool TemSub10Equipas = false;
    private bool TemSub12Equipas = false;
    private bool TemPublicidade = false;

    [Header("FolhaDeJogo")]
    //A folha de jogo da Fitacola
    public TheFolhaDeJogo FolhaDeJogo;

    //O Relatorio de Jogo
    public TheRelatorioDeJogo[] RelatorioDeJogo;
    private bool TemRelatorio = false;

    //Relatorio de cada jogador
    public TheRelatorioDeJogoJogador RelatorioDeJogoJogador;

    [Header("Calendario")]
    //Os Menus dos Calendario
    public JogosMenu JogosMenus;

    //A lista dos Calendario
    public Calendario[] CalendarioSub8;
    public Calendario[] CalendarioSub10;
    public Calendario[] CalendarioSub12;

    public Calendario[] CalendarioComFiltro;

    //Variavel Boolean que faze com que so entre na função uma ves
    private bool TemCalendario = false;

    [Header("Jogador")]
    //Lista Jogadores Da Equipas TheJogador
    public List<TheJogador> JogadoresCasa;
    public List<TheJogador> JogadoresFora;
    public TheJogador[] Jogador;

    public TheJogador JogadorFitacola;

    //Variavel Boolean que faze com que so entre na função uma ves
    private bool TemJogadores = false;

    [Header("Tabela")]
    //Os Menus das Tabelas 
    public TabelaMenu TabelasMenus;

    //A lista das Tabelas 
    public ListaDeTabelas[] TabelaSub8;
    public ListaDeTabelas[] TabelaSub10;
    public ListaDeTabelas[] TabelaSub12;

    //Variavel Boolean que faze com que so entre na função uma ves
    private bool TemTabelas = false;

    public ListaDeClassificacaoGeral[] ClassificacaoSub8;
    public ListaDeClassificacaoGeral[] ClassificacaoSub10;
    public ListaDeClassificacaoGeral[] ClassificacaoSub12;
    public bool TemClassificacaoGeral = false;

    //Melhores Marcadores
    public TheMelhorMarcador[] MelhorMarcador;
    private bool TemMelhorMarcadores = false;


    [Header("Eliminatoria")]
    //Os Menus das Eliminatoria
    public EliminatoriaMenu EliminatoriaMenus;

    //A lista das Eliminatoria
    public Eliminatoria[] EliminatoriaSub8;
    public Eliminatoria[] EliminatoriaSub10;
    public Eliminatoria[] EliminatoriaSub12;

    //Variavel Boolean que faze com que so entre na função uma ves
    private bool TemEliminatoria = false;


    //Lista Temporaria Todos os Times de cada Escalão 
    private ListaDeEquipas[] Temp_ListaDeEquipas;

    //Lista Temporaria Todos os Calendario de cada Escalão
    private Calendario[] Temp_Calendario;

    //Lista Temporaria Todos as Tabelas de cada Escalão
    private ListaDeTabelas[] Temp_ListaDeTabelas;
    private ListaDeClassificacaoGeral[] Temp_ListaDeClassificacaoGeral;

    //Lista Temporaria Todas as Eliminatorias de cada Escalão
    private Eliminatoria[] Temp_Eliminatoria;

    //Lista Temporaria Todas as Lista de jogador de cada equipa que corem na aplicação
    private List<GameObject> JogadoresCasaObjectos;
    private List<GameObject> JogadoresForaObjectos;

    public TheFitacola Fitacola = new TheFitacola();
    public Calendario DadosDoJogo = new Calendario();



    private int CountadorAuxPub = 1;

    //Variavel para distancia o filete separador da equipas
    [HideInInspector]
    private float DimensionsYtoUnderLine = 4.0f;

    //Listas Criada por codigo para imprimir as Equipas e Calendario
    private List<GameObject> Temp_ListaDeEquipas_PreFab = new List<GameObject>();
    private List<GameObject> Temp_Calendario_PreFab = new List<GameObject>();
    private List<GameObject> Temp_TheMelhorMarcador_PreFab = new List<GameObject>();

    void Awake()
    {
        // Keeps the device status bar visible. This runs in Awake so it applies before the first
        // frame is drawn.
        Screen.fullScreen = false;

        // An empty UserID means nothing has been saved yet under "UserID". Language falls back to
        // "English" when no "Language" key exists.
        UserID = PlayerPrefs.GetString("UserID", string.Empty);
        System_Language = PlayerPrefs.GetString("Language", "English");
    }

    // Use this for initialization
    void Start()
    {
        // Cleared before loading so that FezLoadingDeTudo turns on the notification timer once,
        // after the first full load finishes.
        ObjectosGerais.FezAPrimeiraVez = false; 

        //Primeira Função a ser chamada para entrar no software, funçao que permite pegar todas as equipas de todos os escalaões: Sub8, Sub10 e Sub12
        GetAllTeams();

        //Chama a publicidade
        CallPublicidade();
    }


    /// <summary>
    /// Funçao para reCaragar os dados que EXITEM todos os dados necessarios!
    /// ?exceto publicidade!
    /// </summary>
    public void Reload()
    {
        // Only the flags for data fetched again below are cleared. The team, player and
        // advertising flags stay true from the earlier load, so FezLoadingDeTudo can rebuild the
        // lists as soon as these fetches complete.
        TemTabelas = false;
        TemEliminatoria = false;
        TemCalendario = false;
        TemRelatorio = false;

        TemMelhorMarcadores = false;
        TemClassificacaoGeral = false;

        // Teams and players are not fetched again here. A reload therefore reuses the team list
        // already held.
        GetAllGrupos();
        GetAllElimination();
        GetAllJogos();
        GetAllRelatorio();

        GetAllMelhoresMarcadores();
    }

    /// <summary>
    /// Função para reCaragar os dados que NÃO exitiam
    /// </summary>
    public void ReTry()
    {
        // Cleared so that a successful retry counts as a first load again and turns the
        // notification timer back on.
        ObjectosGerais.FezAPrimeiraVez = false;

        //Variaveis de Boolean 
        TemSub8Equipas = false;
        TemSub10Equipas = false;
        TemSub12Equipas = false;
        TemTabelas = false;
        TemEliminatoria = false;
        TemCalendario = false;
        TemJogadores = false;
        TemPublicidade = false;
        TemRelatorio = false;
        TemMelhorMarcadores = false;
        CountadorAuxPub = 1;

        TemClassificacaoGeral = false;

        //E necessario reCarregar
        CallPublicidade();
        GetAllTeams();
    }

    /// <summary>
    /// Apos Fazer Load a todos os Dados Necessarios Esta função imprimi no UnityEditor
    /// A Incrição Em Formato De Prefab
    /// </summary>
    public void FezLoadingDeTudo()
    {
        //Chamadas Das Funcoes Principais
        if (TemSub8Equipas && TemSub10Equipas && TemSub12Equipas)
        {
            GetAllGrupos();

            GetAllElimination();

            GetAllJogos();

            GetAllRelatorio();

            Get_All_Playeres();

            GetAllMelhoresMarcadores();

            //Iniciar a função, so depois de fintas as atenticaçoes de cada escalao
            TemSub8Equipas = false;
            TemSub10Equipas = false;
            TemSub12Equipas = false;
        }

        //Chamadas Das Listas
        if (TemTabelas && TemEliminatoria && TemCalendario && TemPublicidade && TemJogadores && TemRelatorio && TemMelhorMarcadores && TemClassificacaoGeral)
        {
            // Teams are built first, and tables, knockouts, fixtures and top scorers follow in
            // that order.
            CreateListeOfTeam();

            CreateListeOfTabela();

            CreateListeOfElimination();

            CreateListeOfCalendario();

            CreateListMelhorMarcador();

            // Guards against showing the timer again when Reload rebuilds the lists.
            if (!ObjectosGerais.FezAPrimeiraVez)
            {
                ObjectosGerais.FezAPrimeiraVez = true;

                //Notificacao timer para saber quando vai aparecer a notificaçao
                ObjectosGerais.TimerNotificacao.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Esta função serve para desbloquear o calendario de jogos, inserir resultados..
    /// A palavra Pass é a abreviatura de password, aqui tenho de aparencialmente dois login
    /// </summary>
    public void CheckPass()
    {
        // The typed password is sent and the server checks it. The reply goes back by method name
        // as a string, "Get_Password_CallBack". Renaming that method breaks the callback without
        // any compile error.
        FormFields = new[] { Competicoes.Senha };
        TheCommunicationManager.IEnumerator_CALL(FormFields, "Get_Password", "Get_Password_CallBack");
    }

    
    /// <summary>
    /// Esta funçao esta chamada no Botao OnClick
    /// Funciona como uma seta para a direta do Mocril e do Rodape
    /// Depende do que esta activo, activa o proximo
    /// </summary>
    public void VaiMenuParaDireita()
    {
        //Se o Contactos nao esta activo
        if (!Menus.Contactos.activeSelf)
        {
            if (Menus.HomePage.activeSelf)
            {
                if (HomePageMenus.Sponsers.activeSelf)
                { 
                    // Moves the header button row so the next submenu's button comes into view.
                    // The x values grow more negative the further right the submenu is, and y
                    // stays at 49.5 throughout.
                    HomePageCabecalho.SponsersBotao.transform.parent.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-540.0f, 49.5f);
                    SetHomePageMunicipios();
                }
                else if (HomePageMenus.Municipio.activeSelf)
                {
                    HomePageCabecalho.SponsersBotao.transform.parent.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-610.0f, 49.5f);
                    SetHomePagePadrinho();
                }
                else if (HomePageMenus.Padrinho.activeSelf)
                {
                    HomePageCabecalho.SponsersBotao.transform.parent.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-840.0f, 49.5f);
                    SetHomePageRegulamento();
                }
                else if (HomePageMenus.Regulamento.activeSelf)
                {
                    HomePageCabecalho.SponsersBotao.transform.parent.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-905.0f, 49.5f);
                    SetHomePageMapa();
                }
                else if (HomePageMenus.Mapa.activeSelf)
                {
                    // Mapa and Turismo share the same x of -905, so the row does not move on this
                    // last step.
                    HomePageCabecalho.SponsersBotao.transform.parent.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-905.0f, 49.5f);
                    SetHomePageTourismo();
                }
                else if (HomePageMenus.Turismo.activeSelf)
                {
                }

            }
            else if (Menus.Equipas.activeSelf)
            {
                // Age groups run sub-8, sub-10, sub-12. On sub-12, or on any other value, nothing
                // happens.
                if (Competicoes.EscalaoEscolhido == "sub-8")
                {
                    SetEquipasSub10();
                }
                else if (Competicoes.EscalaoEscolhido == "sub-10")
                {
                    SetEquipasSub12();
                }
                else
                {
                }
            }
            else if (Menus.Jogos.activeSelf)
            {
                if (Competicoes.EscalaoEscolhido == "sub-8")
                {
                    SetJogosSub10();
                }
                else if (Competicoes.EscalaoEscolhido == "sub-10")
                {
                    SetJogosSub12();
                }
                else
                {
                }
            }
            else if (Menus.Tabela.activeSelf)
            {
                // Tables check which sub-panel is active instead of EscalaoEscolhido, unlike
                // Equipas and Jogos.
                if (TabelasMenus.Sub8.activeSelf)
                {
                    SetTabelaSub10();
                }
                else if (TabelasMenus.Sub10.activeSelf)
                {
                    SetTabelaSub12();
                }
            }
        }
    }

    /// <summary>
    /// Funçao para voltar para tras no Mocril e Rodape 
    /// </summary>
    public void VaiMenuParaEsquerda()
    {
        //Se o Contactos nao esta activo
        if (!Menus.Contactos.activeSelf)
        {
            if (Menus.HomePage.activeSelf)
            {
                // Sponsers is the first submenu, so moving left stops here.
                if (HomePageMenus.Sponsers.activeSelf)
                {
                }
                else if (HomePageMenus.Municipio.activeSelf)
                {
                    SetHomePageHistoria();
                    HomePageCabecalho.SponsersBotao.transform.parent.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-540.0f, 49.5f);
                }
                else if (HomePageMenus.Padrinho.activeSelf)
                {
                    HomePageCabecalho.SponsersBotao.transform.parent.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-540.0f, 49.5f);
                    SetHomePageMunicipios();
                }
                else if (HomePageMenus.Regulamento.activeSelf)
                {
                    HomePageCabecalho.SponsersBotao.transform.parent.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-610.0f, 49.5f);
                    SetHomePagePadrinho();
                }
                else if (HomePageMenus.Mapa.activeSelf)
                {
                    HomePageCabecalho.SponsersBotao.transform.parent.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-840.0f, 49.5f);
                    SetHomePageRegulamento();
                }
                else if (HomePageMenus.Turismo.activeSelf)
                {
                    HomePageCabecalho.SponsersBotao.transform.parent.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-905.0f, 49.5f);
                    SetHomePageMapa();
                }
            }
            else if (Menus.Equipas.activeSelf)
            {
                if (Competicoes.EscalaoEscolhido == "sub-8")
                {
                }
                else if (Competicoes.EscalaoEscolhido == "sub-10")
                {
                    SetEquipasSub8();
                }
                else
                {
                    SetEquipasSub10();
                }
            }
            else if (Menus.Jogos.activeSelf)
            {
                if (Competicoes.EscalaoEscolhido == "sub-8")
                {
                }
                else if (Competicoes.EscalaoEscolhido == "sub-10")
                {
                    SetJogosSub8();
                }
                else
                {
                    SetJogosSub10();
                }
            }
            else if (Menus.Tabela.activeSelf)
            {
                if (TabelasMenus.Sub8.activeSelf)
                {
                }
                else if (TabelasMenus.Sub10.activeSelf)
                {
                    SetTabelaSub8();
                }
                else if (TabelasMenus.Sub12.activeSelf)
                {
                    SetTabelaSub10();
                }
            }
        }
    }


    /// <summary>
    /// Funçao abre a HomePage e mostra o titulo do submenu que esta activo
    /// </summary>
    public void SetHomePage()
    {
        //Just For Look Nicer
        AnimationRodape();

        //Active a respetiva tela, so um 'Object' esta activo de cada ves
        Menus.HomePage.SetActive(true);                    
        Menus.Equipas.SetActive(false);                     
        Menus.Jogos.SetActive(false);                        
        Menus.Tabela.SetActive(false);                        
        Menus.Eliminatoria.SetActive(false);                   
        Menus.RelatorioJogos.SetActive(false);
        ObjectosGerais.PaginaLogin.SetActive(false);

        //Este nunca esta activo a esta pagina 
        ObjectosGerais.Back.SetActive(false);


        // The title follows whichever home submenu is still active from before. When none is
        // active, the previous title stays.
        if (HomePageMenus.Sponsers.activeSelf)
        {
            ObjectosGerais.Titulo.GetComponent<Text>().text = "São Vicente Cup";
        }
        else if (HomePageMenus.Municipio.activeSelf)
        {
            ObjectosGerais.Titulo.GetComponent<Text>().text = "Município";
        }
        else if (HomePageMenus.Padrinho.activeSelf)
        {
            ObjectosGerais.Titulo.GetComponent<Text>().text = "Padrinho";
        }
        else if (HomePageMenus.Regulamento.activeSelf)
        {
            ObjectosGerais.Titulo.GetComponent<Text>().text = "Regulamento";
        }
        else if (HomePageMenus.Mapa.activeSelf)
        {
            ObjectosGerais.Titulo.GetComponent<Text>().text = "Mapa";
        }
        else if (HomePageMenus.Turismo.activeSelf)
        {
            ObjectosGerais.Titulo.GetComponent<Text>().text = "Turismo";
        }


        //Esconder a barra do Escalao que mora no topo
        ObjectosGerais.BarraDoEscalao.SetActive(false);

        //Desativar o BaoxColider neste objecto e Activar os outros porque assim tem o efeito que preteder no rodape
        Rodape.Equipas.GetComponent<BoxCollider2D>().enabled = true;
        Rodape.Jogos.GetComponent<BoxCollider2D>().enabled = true;
        Rodape.Homepage.GetComponent<BoxCollider2D>().enabled = false;
        Rodape.Grupos.GetComponent<BoxCollider2D>().enabled = true;
        Rodape.Quartos.GetComponent<BoxCollider2D>().enabled = true;

        //Report Google ADS
        FirebaseAnalytics.LogEvent("Geral", "Menu", "Homepage");

        //Animação circulo
        Rodape.Homepage.transform.Find("BckVerde").gameObject.GetComponent<Animation>().Play("FullCircle");
    }

    /// <summary>
    /// Funçao obre as Equipas Conforme o Volor que tem Competicoes.EscalaoEscolhido
    /// Funçao tambem Anima o rodape com o uso da função AnimationRodape()
    /// </summary>
    public void SetEquipas()
    {
        //Just For Look Nicer
        AnimationRodape();

        //Active a respetiva tela, so um 'Object' esta activo de cada ves
        Menus.HomePage.SetActive(false);
        Menus.Equipas.SetActive(true);
        Menus.Jogos.SetActive(false);
        Menus.Tabela.SetActive(false);
        Menus.Eliminatoria.SetActive(false);
        Menus.RelatorioJogos.SetActive(false);
        ObjectosGerais.PaginaLogin.SetActive(false);

        //Este nunca esta activo a esta pagina
        ObjectosGerais.Back.SetActive(false);

        ObjectosGerais.Titulo.GetComponent<Text>().text = "Equipas";

        //Ativar a barra do escalao que mora no topo
        ObjectosGerais.BarraDoEscalao.SetActive(true);

        //Desativar o BaoxColider neste objecto e Activar os outros porque assim tem o efeito que preteder no rodape
        Rodape.Equipas.GetComponent<BoxCollider2D>().enabled = false;
        Rodape.Jogos.GetComponent<BoxCollider2D>().enabled = true;
        Rodape.Homepage.GetComponent<BoxCollider2D>().enabled = true;
        Rodape.Grupos.GetComponent<BoxCollider2D>().enabled = true;
        Rodape.Quartos.GetComponent<BoxCollider2D>().enabled = true;

        //Animação do rodape, circulo verde a crescer
        Rodape.Equipas.transform.Find("BckVerde").gameObject.GetComponent<Animation>().Play("FullCircle");


        
        // The choice of age group depends on the exact lowercase strings. Any other value leaves
        // the team lists as they were.
        if (Competicoes.EscalaoEscolhido == "sub-8")
        {
            SetEquipasSub8();
        }
        else if (Competicoes.EscalaoEscolhido == "sub-10")
        {
            SetEquipasSub10();
        }
        else if (Competicoes.EscalaoEscolhido == "sub-12")
        {
            SetEquipasSub12();
        }

        //Report Google ADS
        FirebaseAnalytics.LogEvent("Geral", "Menu", "Equipas");
    }

    /// <summary>
    /// Funçao abre Jogos Conforme o Volor que tem Competicoes.EscalaoEscolhido
    /// Funçao tambem Anima o rodape com o uso da função AnimationRodape()
    /// </summary>
    public void SetJogo()
    {
        //Just For Look Nicer
        AnimationRodape();

        //Active a respetiva tela, so um 'Object' esta activo de cada ves
        Menus.HomePage.SetActive(false);
        Menus.Equipas.SetActive(false);
        Menus.Jogos.SetActive(true);
        Menus.Tabela.SetActive(false);
        Menus.Eliminatoria.SetActive(false);
        Menus.RelatorioJogos.SetActive(false);
        ObjectosGerais.PaginaLogin.SetActive(false);

        //Este nunca esta activo a esta pagina
        ObjectosGerais.Back.SetActive(false);

        ObjectosGerais.Titulo.GetComponent<Text>().text = "Calendário";

        //Ativar a barra do escalao que mora no topo
        ObjectosGerais.BarraDoEscalao.SetActive(true);
         
        //Desativar o BaoxColider neste objecto e Activar os outros porque assim tem o efeito que preteder no rodape
        Rodape.Equipas.GetComponent<BoxCollider2D>().enabled = true;
        Rodape.Jogos.GetComponent<BoxCollider2D>().enabled = true;
        Rodape.Homepage.GetComponent<BoxCollider2D>().enabled = true;
        Rodape.Grupos.GetComponent<BoxCollider2D>().enabled = true;
        Rodape.Quartos.GetComponent<BoxCollider2D>().enabled = true;

        //Animação do rodape, circulo verde a crescer
        Rodape.Jogos.transform.Find("BckVerde").gameObject.GetComponent<Animation>().Play("FullCircle");


        
        if (Competicoes.EscalaoEscolhido == "sub-8")
        {
            SetJogosSub8();
        }
        else if (Competicoes.EscalaoEscolhido == "sub-10")
        {
            SetJogosSub10();
        }
        else if (Competicoes.EscalaoEscolhido == "sub-12")
        {
            SetJogosSub12();
        }

        //Report Google ADS
        FirebaseAnalytics.LogEvent("Geral", "Menu", "Calendario");
    }

    /// <summary>
    /// Mostra o Grupos do escalao Conforme o Volor que tem Competicoes.EscalaoEscolhido
    /// Poderia ser substituida pela função SetTabelaSub8();
    /// Tem de usar o Tempo para atualizar no Layout Group
    /// </summary>
    public void SetGrupos()
    {
        // The table page is switched on, then off, then on again, with 0.01 s between each step.
        // This gives the Layout Group time to lay out its contents before the page is shown for
        // real.
        Menus.Tabela.SetActive(true);

        //Descobri que leva um Tempo a ser atualizado no Layout Group
        Invoke("ShowGruposDelay1", 0.01f);

        //Report Google ADS
        FirebaseAnalytics.LogEvent("Geral", "Menu", "Grupos");
    }

    /// <summary>
    /// Apos o tempo este Invoke é ativado.  
    /// </summary>
    public void ShowGruposDelay1()
    {
        Menus.Tabela.SetActive(false);
        Invoke("ShowGruposDelay2", 0.01f);
    }

    /// <summary>
    /// Apos o tempo este Invoke é ativado e a atualização é mais rapida  
    /// </summary>
    public void ShowGruposDelay2()
    {
        //Just For Look Nicer
        AnimationRodape();

        //Active a respetiva tela, so um 'Object' esta activo de cada ves
        Menus.HomePage.SetActive(false);
        Menus.Equipas.SetActive(false);
        Menus.Jogos.SetActive(false);
        Menus.Eliminatoria.SetActive(false);
        Menus.RelatorioJogos.SetActive(false);
        Menus.Tabela.SetActive(true);
        ObjectosGerais.PaginaLogin.SetActive(false);
        
        //Este nunca esta activo a esta pagina
        ObjectosGerais.Back.SetActive(false);

        ObjectosGerais.Titulo.GetComponent<Text>().text = "Tabelas";

        //Ativar a barra do escalao que mora no topo
        ObjectosGerais.BarraDoEscalao.SetActive(true);

        //Desativar o BaoxColider neste objecto e Activar os outros porque assim tem o efeito que preteder no rodape
        Rodape.Equipas.GetComponent<BoxCollider2D>().enabled = true;
        Rodape.Jogos.GetComponent<BoxCollider2D>().enabled = true;
        Rodape.Homepage.GetComponent<BoxCollider2D>().enabled = true;
        Rodape.Grupos.GetComponent<BoxCollider2D>().enabled = false;
        Rodape.Quartos.GetComponent<BoxCollider2D>().enabled = true;

        //Animação do rodape, circulo verde a crescer
        Rodape.Grupos.transform.Find("BckVerde").gameObject.GetComponent<Animation>().Play("FullCircle");

        if (Competicoes.EscalaoEscolhido == "sub-8")
        {
            SetTabelaSub8();
        }
        else if (Competicoes.EscalaoEscolhido == "sub-10")
        {
            SetTabelaSub10();
        }
        else if (Competicoes.EscalaoEscolhido == "sub-12")
        {
            SetTabelaSub12();
        }
    }

    /// <summary>
    /// Funçao obre as Eliminatorias Conforme o Volor que tem Competicoes.EscalaoEscolhido
    /// Funçao tambem Anima o rodape com o uso da função AnimationRodape()
    /// </summary>
    public void SetEliminatoria()
    {
        //Just For Look Nicer
        AnimationRodape();

        //Active a respetiva tela, so um 'Object' esta activo de cada ves
        Menus.HomePage.SetActive(false);
        Menus.Equipas.SetActive(false);
        Menus.Jogos.SetActive(false);
        Menus.Tabela.SetActive(false);
        Menus.Eliminatoria.SetActive(true);
        Menus.RelatorioJogos.SetActive(false);
        ObjectosGerais.PaginaLogin.SetActive(false);

        ObjectosGerais.Titulo.GetComponent<Text>().text = "Eliminatórias";

        //Ativar a barra do escalao que mora no topo
        ObjectosGerais.BarraDoEscalao.SetActive(true);
        
        //Este nunca esta activo a esta pagina
        ObjectosGerais.Back.SetActive(false);

        //Desativar o BaoxColider neste objecto e Activar os outros porque assim tem o efeito que preteder no rodape
        Rodape.Equipas.GetComponent<BoxCollider2D>().enabled = true;
        Rodape.Jogos.GetComponent<BoxCollider2D>().enabled = true;
        Rodape.Homepage.GetComponent<BoxCollider2D>().enabled = true;
        Rodape.Grupos.GetComponent<BoxCollider2D>().enabled = true;
        Rodape.Quartos.GetComponent<BoxCollider2D>().enabled = false;

        //Animação do rodape, circulo verde a crescer
        Rodape.Quartos.transform.Find("BckVerde").gameObject.GetComponent<Animation>().Play("FullCircle");

        //Abre a eliminatoria do respetivo escalão
        if (Competicoes.EscalaoEscolhido == "sub-8")
        {
            SetEliminatoriaSub8();
        }
        else if (Competicoes.EscalaoEscolhido == "sub-10")
        {
            SetEliminatoriaSub10();

        } else if (Competicoes.EscalaoEscolhido == "sub-12")
        {
            SetEliminatoriaSub12();
        }

        //Report Google ADS
        FirebaseAnalytics.LogEvent("Geral", "Menu", "Eliminatorias");
    }


    public void SetContactos()
    {
        //Verifica se esta activo o ouutro Canvas 
        if (!Menus.Contactos.activeSelf)
        {
            //Just For Look Nicer, Anima o rodape
            //Para dar apartencia que esta no aberto por isso não poderia clicar no rodape,
            AnimationRodape();

            //Active a respetiva tela, so um 'Object' esta activo de cada ves
            Menus.Contactos.SetActive(true);

            //Escreve por cima do Cabeçalho da respetiva pagina do que esta activa
            ObjectosGerais.Titulo.GetComponent<Text>().text = "Contactos";
            //Esconde a barra do escalão
            ObjectosGerais.BarraDoEscalao.SetActive(false);

            // Every footer button is enabled so that any of them can close Contactos through
            // AnimationRodape.
            Rodape.Equipas.GetComponent<BoxCollider2D>().enabled = true;
            Rodape.Jogos.GetComponent<BoxCollider2D>().enabled = true;
            Rodape.Homepage.GetComponent<BoxCollider2D>().enabled = true;
            Rodape.Grupos.GetComponent<BoxCollider2D>().enabled = true;
            Rodape.Quartos.GetComponent<BoxCollider2D>().enabled = true;

            //Animação a Sair
            ObjectosGerais.FundoContactos.GetComponent<Animation>().Play("FullCircle");
            //Animação de descer o icone 'Contactos' no rodape
            Menus.Contactos.GetComponent<Animation>().Play("MoveParaBaixoContacto");

            //Report Google ADS
            FirebaseAnalytics.LogEvent("Geral", "Menu", "AbreContacto");
        }
        else
        {
            //Em cada caso esta função manterna a pagina onde estava 

            if (Menus.Equipas.activeSelf)
            {
                //vem de back?
                Fitacola.VemDeBack = true;

                SetEquipas();
            }
            // These are separate ifs rather than else-ifs. Once one Set call has run, its page is
            // the only one active, so later checks find nothing.
            if (Menus.Jogos.activeSelf)
            {
                //vem de back?
                Fitacola.VemDeBack = true;

                SetJogo();
            }
            if (Menus.HomePage.activeSelf)
            {
                SetHomePage();
            }
            if (Menus.Tabela.activeSelf)
            {
                //vem de back?
                Fitacola.VemDeBack = true;

                SetGrupos();
            }
            if (Menus.Eliminatoria.activeSelf)
            {
                SetEliminatoria();
            }
            if (Menus.RelatorioJogos.activeSelf)
            {
                //vem de back?
                Fitacola.VemDeBack = true;

                // This reopens the report page, but SetRelatorioDeJogo never sets Contactos
                // inactive.
                SetRelatorioDeJogo();
            }

            //Animação 
            ObjectosGerais.FundoContactos.GetComponent<Animation>().Play("NoCircle");
            // The closing animations are expected to hide the Contactos panel, because no
            // SetActive(false) call appears in this branch.
            Menus.Contactos.GetComponent<Animation>().Play("MoveParaCimaContacto");

            //Report Google ADS
            FirebaseAnalytics.LogEvent("Geral", "Menu", "FechaContactosBotao");
        }
        
    }
    

    /// <summary>
    /// Does not call AnimationRodape and plays no footer animation. The footer circle of the
    /// previous page is left as it was.
    /// </summary>
    public void SetRelatorioDeJogo()
    { 
        //Active a respetiva tela, so um 'Object' esta activo de cada ves
        Menus.HomePage.SetActive(false);
        Menus.Equipas.SetActive(false);          
        Menus.Jogos.SetActive(false);           
        Menus.Tabela.SetActive(false);          
        Menus.Eliminatoria.SetActive(false);
        Menus.RelatorioJogos.SetActive(true);

        //Ativar a barra do escalao que mora no topo
        ObjectosGerais.BarraDoEscalao.SetActive(true);

        //Este Esta activo a esta pagina, por isso ativa 
        ObjectosGerais.Back.SetActive(true);

        ObjectosGerais.Titulo.GetComponent<Text>().text = "Relatório";

        //Anima o rodape, porme sem a animção Chamada residual
        Rodape.Equipas.GetComponent<BoxCollider2D>().enabled = true;
        Rodape.Jogos.GetComponent<BoxCollider2D>().enabled = true;
        Rodape.Homepage.GetComponent<BoxCollider2D>().enabled = true;
        Rodape.Grupos.GetComponent<BoxCollider2D>().enabled = true;
        Rodape.Quartos.GetComponent<BoxCollider2D>().enabled = true;

        //Chama a eliminatoria do respetivo escalão
        if (Competicoes.EscalaoEscolhido == "sub-8")
        {
            SetEliminatoriaSub8();
        }
        else if (Competicoes.EscalaoEscolhido == "sub-10")
        {
            SetEliminatoriaSub10();

        }
        else if (Competicoes.EscalaoEscolhido == "sub-12")
        {
            SetEliminatoriaSub12();
        }



        //Report Google ADS
        FirebaseAnalytics.LogEvent("Geral", "Menu", "RelatorioDeJogo");
    }

    /// <summary>
    /// Faz com que o rodape fique aberto e retorna o valor default
    /// </summary>
    private void AnimationRodape()
    {
        // A page is treated as the current one whenever it is active. Jogos and RelatorioJogos
        // share the Jogos circle, and Login shares the Homepage circle.
        if (Menus.Contactos.activeSelf)
        {
            // Hides every page under Contactos. The Set method that follows then reactivates only
            // the page it opens.
            RetomaOsMenusNormaisDepoisDosContactos();

            //Tambem Anima o cabecalho do contacto
            ObjectosGerais.FundoContactos.GetComponent<Animation>().Play("NoCircle");
            Menus.Contactos.GetComponent<Animation>().Play("MoveParaCimaContacto");
        }
        if (Menus.Equipas.activeSelf)
        {
            Rodape.Equipas.transform.Find("BckVerde").gameObject.GetComponent<Animation>().Play("NoCircle");
        }
        if (Menus.Jogos.activeSelf || Menus.RelatorioJogos.activeSelf)
        {
            Rodape.Jogos.transform.Find("BckVerde").gameObject.GetComponent<Animation>().Play("NoCircle");
        }
        if (Menus.HomePage.activeSelf || ObjectosGerais.PaginaLogin.activeSelf)
        {
            Rodape.Homepage.transform.Find("BckVerde").gameObject.GetComponent<Animation>().Play("NoCircle");
        }
        if (Menus.Tabela.activeSelf)
        {
            Rodape.Grupos.transform.Find("BckVerde").gameObject.GetComponent<Animation>().Play("NoCircle");
        }
        if (Menus.Eliminatoria.activeSelf)
        {
            Rodape.Quartos.transform.Find("BckVerde").gameObject.GetComponent<Animation>().Play("NoCircle");
        }

    }

    /// <summary>
    /// Quando Contatos esta activo era preciso fechar o contato e reabrir a pagina anterior
    /// </summary>
    private void RetomaOsMenusNormaisDepoisDosContactos()
    {
        //Report Google ADS
        FirebaseAnalytics.LogEvent("Geral", "Menu", "FechaContactosRodape");


        // RelatorioJogos is not hidden in this method.
        if (Menus.Equipas.activeSelf)
        {
            Menus.Equipas.SetActive(false);
        }
        if (Menus.Jogos.activeSelf)
        {
            Menus.Jogos.SetActive(false);

        }
        if (Menus.HomePage.activeSelf)
        {
            Menus.HomePage.SetActive(false);
        }
        if (Menus.Tabela.activeSelf)
        {
            Menus.Tabela.SetActive(false);
        }
        if (Menus.Eliminatoria.activeSelf)
        {
            Menus.Eliminatoria.SetActive(false);
        }
    }

    public void SetHomePageHistoria()
    {
        //Report Google ADS
        FirebaseAnalytics.LogEvent("SubMenu", "Homepage", "Historia");

        // Sponsers is the panel for the Historia submenu, which is the first one in the arrow
        // order.
        HomePageMenus.Sponsers.SetActive(true);
        HomePageMenus.Municipio.SetActive(false);
        HomePageMenus.Padrinho.SetActive(false);
        HomePageMenus.Regulamento.SetActive(false);
        HomePageMenus.Mapa.SetActive(false);
        HomePageMenus.Turismo.SetActive(false);

        ObjectosGerais.Titulo.GetComponent<Text>().text = "São Vicente Cup";

        // Scrolls the content back to y = 520 and keeps the current x, so the page opens at the
        // same spot every time. The path "Scroll/Mask/Content" must exist under Sponsers.
        HomePageMenus.Sponsers.transform.Find("Scroll/Mask/Content").GetComponent<RectTransform>().anchoredPosition = new Vector2(HomePageMenus.Sponsers.transform.Find("Scroll/Mask/Content").GetComponent<RectTransform>().anchoredPosition.x, 520.0f);

        SetHomePageButtonsHistoriaCabecalho();
    }
}
