/*
 * Declares the serializable structs that the rest of AppManager holds as fields. Some group scene
 * object references set in the Unity Inspector, some are per-row records for teams, standings,
 * matches, players and ListaDePub entries, and some hold state such as filters, counters and
 * flags. The file also keeps a static stack, BackFase, and three handlers. NoInternet and
 * NoActualiza hide the Loading object and show an error object, and NoActualiza rebuilds the match
 * list with the "Geral" filter when the Jogos page is active. ResetDaFitaCola clears the
 * VemDeTerminar flags in Fitacola and zeroes its counter.
 */
using UnityEngine;
using System;
using System.Collections;
using UnityEngine.UI;

public partial class AppManager : MonoBehaviour
{
    /// <summary>
    /// Holds one root GameObject per page. NoActualiza reads Jogos.activeSelf, so Jogos must be
    /// assigned or that check throws when a refresh fails.
    /// </summary>
    [Serializable]
    public struct SceneMenus
    {
        public GameObject HomePage;
        public GameObject Equipas;
        public GameObject Jogos;
        public GameObject Tabela;
        public GameObject Eliminatoria;
        public GameObject Contactos;
        public GameObject RelatorioJogos;
    }

    /// <summary>
    /// Shared overlay and header objects. NoInternet and NoActualiza turn Loading off before
    /// turning an error object on, so Loading, ErroLoadingInicial and ErroActualizar must be
    /// assigned in the Inspector. FezAPrimeiraVez is the only non-object field here and is
    /// serialized with the rest.
    /// </summary>
    [Serializable]
    public struct Geral
    {
        public GameObject Loading;
        public GameObject ErroLoadingInicial;
        public GameObject ErroActualizar;
        public GameObject ErroActualizarJogador;
        public GameObject ErroActualizarJogo;
        public GameObject Titulo;
        public GameObject BarraDoEscalao;
        public GameObject FundoContactos;
        public GameObject PaginaLogin;
        public bool FezAPrimeiraVez;
        public GameObject Back;
        public GameObject TimerNotificacao;
    }


    /// <summary>
    /// One team record. The logo appears twice, as the URLLogotipo string and as a Sprite, and
    /// nothing in this struct keeps the two in step.
    /// </summary>
    [Serializable]
    public struct ListaDeEquipas
    {
        public int Num;
        public int Competition_id;
        public int Id;
        public string Nome;
        public string URLLogotipo;
        public Sprite Logotipo;
        public bool Excluida;
    }

    /// <summary>
    /// One standings row. Jogos, Pontos and DiferencaGolos are stored fields, not computed from
    /// Vitorias, Empates, Derrotas, GolosMarcados and GolosSofridos, so any code that changes the
    /// counts has to set them as well.
    /// </summary>
    [Serializable]
    public struct ListaDeTabelas
    {
        public int Num;
        public int Competition_id;
        public string GroupName;
        public int Id;
        public int EquipaId;
        public string Nome;
        public bool Excluida;
        public int Pontos;
        public int Jogos;
        public int Vitorias;
        public int Empates;
        public int Derrotas;
        public int GolosMarcados;
        public int GolosSofridos;
        public int DiferencaGolos;
    }

    /// <summary>
    /// Overall ranking row. Classification is an int kept apart from Num, and unlike ListaDeEquipas
    /// this struct carries only the Sprite logo, with no URL field.
    /// </summary>
    [Serializable]
    public struct ListaDeClassificacaoGeral
    {
        public int Num;
        public int Competition_id;
        public int Classification;
        public int Id;
        public string Nome;
        public Sprite Logotipo;
        public bool Excluida;
    }

    /// <summary>
    /// Cor is a UnityEngine.Color, so the Inspector shows it as a colour picker. WebSite and
    /// URLLogotipo are plain strings with no format check here.
    /// </summary>
    [Serializable]
    public struct ListaDePub
    {
        public int Num;
        public int Id;
        public string Nome;
        public Color Cor;
        public string Text;
        public string WebSite;
        public string URLLogotipo;
        public Sprite Logotipo;
    }

    [Serializable]
    public struct BotMenu
    {
        public GameObject Equipas;
        public GameObject Jogos;
        public GameObject Homepage;
        public GameObject Grupos;
        public GameObject Quartos;
    }
    /// <summary>
    /// Palette set in the Inspector. A Color field that is never filled in keeps its default of
    /// (0,0,0,0), which is fully transparent, so anything painted with it does not show.
    /// </summary>
    [Serializable]
    public struct Cor
    {
        public Color Sub8;
        public Color Sub10;
        public Color Sub12;
        public Color LetrasSelecionadas;
        public Color LetrasNaoSelecionadas;
        public Color FundoPar;
        public Color FundoImpar;
        public Color FundoCizentoClaro;
        public Color Perdeu;
        public Color Ganhou;
        public Color Branco;
        public Color Ouro;
        public Color Prata;
        public Color Bronze;
        public Color Adecorrer;
        public Color Terminou;
        public Color Invisivel;
        public Color Amarelo;
        public Color Vermelho;
    }
    /// <summary>
    /// Legacy UnityEngine.Font assets, the font type used by UnityEngine.UI.Text.
    /// </summary>
    [Serializable]
    public struct Fonte
    {
        public Font Regular;
        public Font Bold;
    }
    /// <summary>
    /// One scheduled match. GolosEquipa1 and GolosEquipa2 are strings, not ints. The date is held
    /// three ways: Data_hora as a DateTime, and Data and Hora as strings, with nothing here tying
    /// them together. Unity does not serialize System.DateTime, so Data_hora is neither shown nor
    /// saved by the Inspector even though the struct is marked Serializable.
    /// </summary>
    [Serializable]
    public struct Calendario
    {
        public int Num;
        public int JogoId;
        public int CompetitionId;
        public string Liga;
        public string CampoName;
        public string NameEquipa1;
        public string NameEquipa2;
        public int IdEquipa1;
        public int IdEquipa2;
        public Sprite LogoEquipa1;
        public Sprite LogoEquipa2;
        public string GolosEquipa1;
        public string GolosEquipa2;
        public DateTime Data_hora;
        public string Data;
        public string Hora;
        public string Arbitro;
        public string Estado;
    }

    /// <summary>
    /// Same layout as Calendario minus JogoId. The DateTime limit noted there applies to Data_hora
    /// here too.
    /// </summary>
    [Serializable]
    public struct Eliminatoria
    {
        public int Num;
        public int CompetitionId;
        public string Liga;
        public string CampoName;
        public string NameEquipa1;
        public string NameEquipa2;
        public int IdEquipa1;
        public int IdEquipa2;
        public Sprite LogoEquipa1;
        public Sprite LogoEquipa2;
        public string GolosEquipa1;
        public string GolosEquipa2;
        public DateTime Data_hora;
        public string Data;
        public string Hora;
        public string Arbitro;
        public string Estado;
    }
    /// <summary>
    /// The Sub8, Sub10 and Sub12 Botao, Texto and Linha triple recurs in JogosMenu, TabelaMenu and
    /// EliminatoriaMenu, so a change to that layout touches all four structs.
    /// </summary>
    [Serializable]
    public struct EquipasMenu
    {
        public GameObject Sub8Botao;
        public GameObject Sub8Texto;
        public GameObject Sub8Linha;
        public GameObject Sub10Botao;
        public GameObject Sub10Texto;
        public GameObject Sub10Linha;
        public GameObject Sub12Botao;
        public GameObject Sub12Texto;
        public GameObject Sub12Linha;
        public GameObject Scrool;
        public GameObject Prefab;
    }
    /// <summary>
    /// Besides object references, this struct holds list state in Filtro, Grupo and IdEquipa.
    /// NoActualiza sets Filtro to "Geral" and then calls CreateListeOfCalendario with no arguments,
    /// so the filter travels through this field rather than as a parameter.
    /// </summary>
    [Serializable]
    public struct JogosMenu
    {
        public GameObject Sub8Botao;
        public GameObject Sub8Texto;
        public GameObject Sub8Linha;
        public GameObject Sub10Botao;
        public GameObject Sub10Texto;
        public GameObject Sub10Linha;
        public GameObject Sub12Botao;
        public GameObject Sub12Texto;
        public GameObject Sub12Linha;
        public GameObject PrefabLegenda;
        public GameObject Prefab;
        public GameObject PublicidadePrefab;
        public GameObject Content;
        public string Filtro;
        public string Grupo;
        public int IdEquipa;
    }
    /// <summary>
    /// For each of Sub8, Sub10 and Sub12 it holds a root object, four group objects A to D, a
    /// MelhoresMarcadores object and a Classificacao object. Three prefabs and two float x
    /// positions follow.
    /// </summary>
    [Serializable]
    public struct TabelaMenu
    {
        public GameObject Sub8Botao;
        public GameObject Sub8Texto;
        public GameObject Sub8Linha;
        public GameObject Sub10Botao;
        public GameObject Sub10Texto;
        public GameObject Sub10Linha;
        public GameObject Sub12Botao;
        public GameObject Sub12Texto;
        public GameObject Sub12Linha;

        public GameObject Sub8;
        public GameObject GrupoASub8;
        public GameObject GrupoBSub8;
        public GameObject GrupoCSub8;
        public GameObject GrupoDSub8;
        public GameObject MelhoresMarcadoresSub8;
        public GameObject ClassificacaoSub8;

        public GameObject Sub10;
        public GameObject GrupoASub10;
        public GameObject GrupoBSub10;
        public GameObject GrupoCSub10;
        public GameObject GrupoDSub10;
        public GameObject MelhoresMarcadoresSub10;
        public GameObject ClassificacaoSub10;

        public GameObject Sub12;
        public GameObject GrupoASub12;
        public GameObject GrupoBSub12;
        public GameObject GrupoCSub12;
        public GameObject GrupoDSub12;
        public GameObject MelhoresMarcadoresSub12;
        public GameObject ClassificacaoSub12;

        public GameObject Prefab;
        public GameObject PrefabGeral;
        public GameObject PrefabMelhorMarcador;

        public float PositonXNormal;
        public float PositonXGeral;
    }
    /// <summary>
    /// Holds four QuartosFinal objects, two MeiasFinal objects and one Final object, matching
    /// Arvore objects for the four quarters and two semis, a Campeao object and two competition
    /// logo sprites.
    /// </summary>
    [Serializable]
    public struct EliminatoriaMenu
    {
        public GameObject Sub8Botao;
        public GameObject Sub8Texto;
        public GameObject Sub8Linha;
        public GameObject Sub10Botao;
        public GameObject Sub10Texto;
        public GameObject Sub10Linha;
        public GameObject Sub12Botao;
        public GameObject Sub12Texto;
        public GameObject Sub12Linha;
        public GameObject QuartosFinal1;
        public GameObject QuartosFinal2;
        public GameObject QuartosFinal3;
        public GameObject QuartosFinal4;
        public GameObject MeiasFinal1;
        public GameObject MeiasFinal2;
        public GameObject Final;
        public GameObject ArvoreQuartosFinal1;
        public GameObject ArvoreQuartosFinal2;
        public GameObject ArvoreQuartosFinal3;
        public GameObject ArvoreQuartosFinal4;
        public GameObject ArvoreMeiasFinal1;
        public GameObject ArvoreMeiasFinal2;
        public GameObject Campeao;

        public Sprite LogoDaCompeticao;
        public Sprite LogoDaCompeticaoRedundo;
    }
    /// <summary>
    /// Six sections, each matched by name to a Botao, Linha and Texto triple in HomepageButtons.
    /// </summary>
    [Serializable]
    public struct HomepageMenu
    {
        public GameObject Sponsers;
        public GameObject Municipio;
        public GameObject Padrinho;
        public GameObject Regulamento;
        public GameObject Mapa;
        public GameObject Turismo;
    }
    /// <summary>
    /// The order here is Botao, Linha, Texto, unlike Botao, Texto, Linha in the tab structs. Unity
    /// serializes fields by name, so the order has no effect on saved data.
    /// </summary>
    [Serializable]
    public struct HomepageButtons
    {
        public GameObject SponsersBotao;
        public GameObject SponsersLinha;
        public GameObject SponsersTexto;
        public GameObject MunicipioBotao;
        public GameObject MunicipioLinha;
        public GameObject MunicipioTexto;
        public GameObject PadrinhoBotao;
        public GameObject PadrinhoLinha;
        public GameObject PadrinhoTexto;
        public GameObject RegulamentoBotao;
        public GameObject RegulamentoLinha;
        public GameObject RegulamentoTexto;
        public GameObject MapaBotao;
        public GameObject MapaLinha;
        public GameObject MapaTexto;
        public GameObject TurismoBotao;
        public GameObject TurismoLinha;
        public GameObject TurismoTexto;
    }

    /// <summary>
    /// EscalaoEscolhido and the three IdSub fields are strings, while IdPublicidade is an int and
    /// Admin is a bool stored with them.
    /// </summary>
    [Serializable]
    public struct TheCompeticoes
    {
        public string EscalaoEscolhido;
        public string IdSub8;
        public string IdSub10;
        public string IdSub12;
        public bool Admin;
        public int IdPublicidade;
        public string Senha;
    }
    /// <summary>
    /// Holds one JogosFeitos counter per group A to D plus overall counts. Because this is a
    /// struct, an increment must go through the AppManager field that holds it: copying the struct
    /// to a local and changing the copy leaves the field as it was.
    /// </summary>
    [Serializable]
    public struct TheContadorParaGeradorDeJogos
    {
        public int JogosFeitosGrupoA;
        public int JogosFeitosGrupoB;
        public int JogosFeitosGrupoC;
        public int JogosFeitosGrupoD;
        public int NumeroDeGrupos;
        public int NumeroDeEquipas;
        public int NumeroDeJogosPorGrupo;
        public int NumeroDeJogosTerminados;
    }

    /// <summary>
    /// Holds 26 integer match ids: nine pairings from 20vs19 down to 4vs3, then four 16a9 games,
    /// two each of 16a13, 12a9 and 8a5, four quarter-finals, two semi-finals and the final.
    /// </summary>
    [Serializable]
	public struct TheEliminatoriaIds
	{
		public int Jogo20vs19;
		public int Jogo18vs17;
		public int Jogo16vs15;
		public int Jogo14vs13;
		public int Jogo12vs11;
		public int Jogo10vs9;
		public int Jogo8vs7;
		public int Jogo6vs5;
		public int Jogo4vs3;
		public int Jogo16a9Jogo1;
		public int Jogo16a9Jogo2;
		public int Jogo16a9Jogo3;
		public int Jogo16a9Jogo4;
		public int Jogo16a13Jogo1;
		public int Jogo16a13Jogo2;
		public int Jogo12a9Jogo1;
		public int Jogo12a9Jogo2;
		public int Jogo8a5Jogo1;
		public int Jogo8a5Jogo2;
		public int QuartoFinal1;
		public int QuartoFinal2;
		public int QuartoFinal3;
		public int QuartoFinal4;
		public int MeiaFinal1;
		public int MeiaFinal2;
		public int Final;
	}

	/// <summary>
	/// Has one VemDeTerminar flag for each id in TheEliminatoriaIds except Final, plus flags for
	/// Sub8, Sub10, Sub12 and groups A to D. VemDeBack and a counter follow.
	/// </summary>
	[Serializable]
	public struct TheFitacola
	{
		public bool VemDeTerminarJogoSub8;
		public bool VemDeTerminarJogoSub10;
		public bool VemDeTerminarJogoSub12;
		public bool VemDeTerminarJogo20vs19;
		public bool VemDeTerminarJogo18vs17;
		public bool VemDeTerminarJogo16vs15;
		public bool VemDeTerminarJogo14vs13;
		public bool VemDeTerminarJogo12vs11;
		public bool VemDeTerminarJogo10vs9;
		public bool VemDeTerminarJogo8vs7;
		public bool VemDeTerminarJogo6vs5;
		public bool VemDeTerminarJogo4vs3;
		public bool VemDeTerminar16a9Jogo1;
		public bool VemDeTerminar16a9Jogo2;
		public bool VemDeTerminar16a9Jogo3;
		public bool VemDeTerminar16a9Jogo4;
		public bool VemDeTerminar16a13Jogo1;
		public bool VemDeTerminar16a13Jogo2;
		public bool VemDeTerminar12a9Jogo1;
		public bool VemDeTerminar12a9Jogo2;
		public bool VemDeTerminar8a5Jogo1;
		public bool VemDeTerminar8a5Jogo2;
		public bool VemDeTerminarJogoGrupoA;
		public bool VemDeTerminarJogoGrupoB;
		public bool VemDeTerminarJogoGrupoC;
		public bool VemDeTerminarJogoGrupoD;
		public bool VemDeTerminarJogo1Quarto;
		public bool VemDeTerminarJogo2Quarto;
		public bool VemDeTerminarJogo3Quarto;
		public bool VemDeTerminarJogo4Quarto;
		public bool VemDeTerminarJogo1Meia;
		public bool VemDeTerminarJogo2Meia;
		public bool VemDeBack;
		/// <summary>
		/// ResetDaFitaCola sets this back to 0.
		/// </summary>
		public int FitaColaContador;
	}
	[Serializable]
	public struct TheFolhaDeJogo
	{
		public GameObject JogadorCasa;
		public GameObject JogadorFora;
		public GameObject LugarJogadoresCasa;
		public GameObject LugarJogadoresFora;
		public int GolosMarcadosPorJogadoresCasa;
		public int GolosMarcadosPorJogadoresFora;
		public int EquipaIdCasa;
		public int EquipaIdFora;
		public int IdJogo;
		public int NumJogo;
		public int CompetitionId;
		public GameObject Jogo;
		public GameObject MenuJogador;
		public GameObject LugarEstadoJogo;
		public GameObject PopUpMudaEstadoDeJogo;
		public string NovoEstado;
	}
	[Serializable]
	public struct TheJogador
	{
		public int Num;
		public int Id;
		public int Competition_id;
		public int Team_id;
		public string Nome;
		public int NumeroCamisa;
		public bool Ban;
	}

	/// <summary>
	/// This struct has no [Serializable], so unlike the structs around it, Unity does not show or
	/// save fields of this type in the Inspector. It still works as an in-memory record.
	/// </summary>
	public struct TheMelhorMarcador
	{
		public int Num;
		public int Competition_id;
		public int Team_id;
		public string Nome;
		public int Golos;
		public Sprite Imagem;
	}

	/// <summary>
	/// One player's line in a match report, keyed by IdJogo and IdJogador. Disciplina is held as a
	/// string rather than a counted value.
	/// </summary>
	[Serializable]
	public struct TheRelatorioDeJogo
	{
		public int IdJogo;
		public int IdJogador;
		public int Golos;
		public string Disciplina;
		public int IdEquipa;
	}
	/// <summary>
	/// Mixes plain values (ids, IsCasa, GolosIniciais, DiferencaDeGolos) with pop-up object
	/// references. Nothing in this struct computes DiferencaDeGolos from GolosIniciais.
	/// </summary>
	[Serializable]
	public struct TheRelatorioDeJogoJogador
	{
		public int IdJogador;
		public int IdJogo;
		public bool IsCasa;
		public int GolosIniciais;
		public int DiferencaDeGolos;
		public GameObject PopUpGeral;
		public GameObject InfoDoJogador;
		public GameObject Golos;
		public GameObject Amarelos;
		public GameObject Vermelhos;
		public GameObject Gravar;
	}

    /// <summary>
    /// Static, so one stack is shared by every AppManager instance and is not cleared when a scene
    /// reloads. It is the non-generic System.Collections.Stack, so popped items come back as object
    /// and need a cast.
    /// </summary>
    public static Stack BackFase = new Stack();

    /// <summary>
    /// Turns Loading off before showing ErroLoadingInicial, so the loading object does not stay up
    /// under the error. Debug.Log only writes to the Unity console.
    /// </summary>
    public void NoInternet()
    {
        Debug.Log("NoInternet");
        ObjectosGerais.Loading.SetActive(false);
        ObjectosGerais.ErroLoadingInicial.SetActive(true);
    }

    /// <summary>
    /// Does the same swap as NoInternet but shows ErroActualizar. If the Jogos page is active, it
    /// also resets the filter and rebuilds the list, so that page ends up unfiltered after a failed
    /// refresh.
    /// </summary>
    public void NoActualiza()
    {
        ObjectosGerais.Loading.SetActive(false);
        ObjectosGerais.ErroActualizar.SetActive(true);
        // activeSelf reads only this object's own active flag, so it is true even when a parent is
        // inactive.
        if (Menus.Jogos.activeSelf)
        {
            // Assigned before the rebuild so the field already holds "Geral" when
            // CreateListeOfCalendario runs.
            JogosMenus.Filtro = "Geral";
            CreateListeOfCalendario();
        }
    }

    /// <summary>
    /// Puts every VemDeTerminar flag back to false and FitaColaContador to 0. VemDeBack is not
    /// touched, so its value survives the reset. A flag added to TheFitacola has to be added here
    /// by hand.
    /// </summary>
    public void ResetDaFitaCola()
    {
        Fitacola.VemDeTerminarJogoSub8 = false;
        Fitacola.VemDeTerminarJogoSub10 = false;
        Fitacola.VemDeTerminarJogoSub12 = false;
        Fitacola.VemDeTerminarJogo20vs19 = false;
        Fitacola.VemDeTerminarJogo18vs17 = false;
        Fitacola.VemDeTerminarJogo16vs15 = false;
        Fitacola.VemDeTerminarJogo14vs13 = false;
        Fitacola.VemDeTerminarJogo12vs11 = false;
        Fitacola.VemDeTerminarJogo10vs9 = false;
        Fitacola.VemDeTerminarJogo8vs7 = false;
        Fitacola.VemDeTerminarJogo6vs5 = false;
        Fitacola.VemDeTerminarJogo4vs3 = false;
        Fitacola.VemDeTerminar16a9Jogo1 = false;
        Fitacola.VemDeTerminar16a9Jogo2 = false;
        Fitacola.VemDeTerminar16a9Jogo3 = false;
        Fitacola.VemDeTerminar16a9Jogo4 = false;
        Fitacola.VemDeTerminar16a13Jogo1 = false;
        Fitacola.VemDeTerminar16a13Jogo2 = false;
        Fitacola.VemDeTerminar12a9Jogo1 = false;
        Fitacola.VemDeTerminar12a9Jogo2 = false;
        Fitacola.VemDeTerminar8a5Jogo1 = false;
        Fitacola.VemDeTerminar8a5Jogo2 = false;
        Fitacola.VemDeTerminarJogoGrupoA = false;
        Fitacola.VemDeTerminarJogoGrupoB = false;
        Fitacola.VemDeTerminarJogoGrupoC = false;
        Fitacola.VemDeTerminarJogoGrupoD = false;
        Fitacola.VemDeTerminarJogo1Quarto = false;
        Fitacola.VemDeTerminarJogo2Quarto = false;
        Fitacola.VemDeTerminarJogo3Quarto = false;
        Fitacola.VemDeTerminarJogo4Quarto = false;
        Fitacola.VemDeTerminarJogo1Meia = false;
        Fitacola.VemDeTerminarJogo2Meia = false;
        Fitacola.FitaColaContador = 0;
    }
}
