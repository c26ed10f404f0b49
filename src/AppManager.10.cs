/*
 * Drives a match-report panel for one player and sends match data to a server through
 * TheCommunicationManager. The three disciplinary setters switch the three children of
 * "Disciplina" on or off, colour them, and rename them "A", "V" or "-".
 * Create_or_Update_Relatorio_Jogo_Elemento later reads those child names back to build the cards
 * value, so a setter must run before the report is sent. Each request method fills fields on a
 * form object of TheCommunicationManager and copies them, in a fixed order, into the shared
 * FormFields array. It then passes that array, an endpoint name and a callback name to
 * IEnumerator_CALL, so each call overwrites FormFields. The remaining helpers look up team logos
 * and names by age group, parse date strings, tidy names, and handle the back action.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

//Firebase Notification
using Firebase;
using Firebase.Analytics;
using Firebase.Messaging;

public partial class AppManager : MonoBehaviour {

    /// <summary>
    /// Shows yellow then red: child 0 is yellow and named "A", child 1 is red and named "V", and
    /// child 2 is hidden and named "-". Create_or_Update_Relatorio_Jogo_Elemento reads children 0
    /// and 1 and sends "AV" for this state. The plus buttons for both card types are disabled and
    /// dimmed, and their minus buttons are enabled and highlighted.
    /// </summary>
    public void SetRelatorioDoJogadorDisciplinaAmareloVermelho()
    {
        //Ativa Disciplina Amarelo + Vermelho
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").gameObject.SetActive(true);
        // Children are addressed by position, so "Disciplina" needs at least three children in
        // this order, or GetChild throws.
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(0).gameObject.SetActive(true);
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(1).gameObject.SetActive(true);
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(2).gameObject.SetActive(false);
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(0).GetComponent<Image>().color = Cores.Amarelo;
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(1).GetComponent<Image>().color = Cores.Vermelho;
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(2).GetComponent<Image>().color = Cores.Amarelo;
        // These names are the stored card state; changing the letters changes what the report
        // sends.
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(0).name = "A";
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(1).name = "V";
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(2).name = "-";

        //Amarelos
        RelatorioDeJogoJogador.Amarelos.transform.Find("Mais").GetComponent<BoxCollider2D>().enabled = false;
        RelatorioDeJogoJogador.Amarelos.transform.Find("Mais/anim/Icon").GetComponent<Image>().color = Cores.LetrasNaoSelecionadas;
        RelatorioDeJogoJogador.Amarelos.transform.Find("Menos").GetComponent<BoxCollider2D>().enabled = true;
        RelatorioDeJogoJogador.Amarelos.transform.Find("Menos/anim/Icon").GetComponent<Image>().color = Cores.LetrasSelecionadas;

        //Vermelhos
        RelatorioDeJogoJogador.Vermelhos.transform.Find("Mais").GetComponent<BoxCollider2D>().enabled = false;
        RelatorioDeJogoJogador.Vermelhos.transform.Find("Mais/anim/Icon").GetComponent<Image>().color = Cores.LetrasNaoSelecionadas;
        RelatorioDeJogoJogador.Vermelhos.transform.Find("Menos").GetComponent<BoxCollider2D>().enabled = true;
        RelatorioDeJogoJogador.Vermelhos.transform.Find("Menos/anim/Icon").GetComponent<Image>().color = Cores.LetrasSelecionadas;

        // The card row moves horizontally depending on whether the goals element is visible: x
        // becomes -75.1 when "Golos" is hidden and 50.1 when it is shown, and the current y is
        // kept.
        if (!RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Golos").gameObject.activeSelf)
        {
            RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition = new Vector2(-75.1f, RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition.y);
        }
        else
        {
            RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition = new Vector2(50.1f, RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition.y);
        }
    }
    /// <summary>
    /// Shows two yellows then a red: children 0, 1 and 2 are all visible and named "A", "A" and
    /// "V", coloured yellow, yellow and red. Reading children 0 and 1 back gives "AA" in
    /// Create_or_Update_Relatorio_Jogo_Elemento. In this state no plus button can be used.
    /// </summary>
    public void SetRelatorioDoJogadorDisciplinaDuploAmarelo()
    {
        //Ativa Disciplina Dois Amarelos + 1 Vermelho
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").gameObject.SetActive(true);
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(0).gameObject.SetActive(true);
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(1).gameObject.SetActive(true);
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(2).gameObject.SetActive(true);
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(0).GetComponent<Image>().color = Cores.Amarelo;
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(1).GetComponent<Image>().color = Cores.Amarelo;
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(2).GetComponent<Image>().color = Cores.Vermelho;
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(0).name = "A";
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(1).name = "A";
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(2).name = "V";

        //Amarelos
        RelatorioDeJogoJogador.Amarelos.transform.Find("Mais").GetComponent<BoxCollider2D>().enabled = false;
        RelatorioDeJogoJogador.Amarelos.transform.Find("Mais/anim/Icon").GetComponent<Image>().color = Cores.LetrasNaoSelecionadas;
        RelatorioDeJogoJogador.Amarelos.transform.Find("Menos").GetComponent<BoxCollider2D>().enabled = true;
        RelatorioDeJogoJogador.Amarelos.transform.Find("Menos/anim/Icon").GetComponent<Image>().color = Cores.LetrasSelecionadas;

        //Vermelhos
        RelatorioDeJogoJogador.Vermelhos.transform.Find("Mais").GetComponent<BoxCollider2D>().enabled = false;
        RelatorioDeJogoJogador.Vermelhos.transform.Find("Mais/anim/Icon").GetComponent<Image>().color = Cores.LetrasNaoSelecionadas;
        // Unlike the yellow-plus-red state, the red minus button is also disabled, so both red
        // buttons are inactive here.
        RelatorioDeJogoJogador.Vermelhos.transform.Find("Menos").GetComponent<BoxCollider2D>().enabled = false;
        RelatorioDeJogoJogador.Vermelhos.transform.Find("Menos/anim/Icon").GetComponent<Image>().color = Cores.LetrasNaoSelecionadas;

        // Same positioning rule as the yellow-plus-red state: -75.1 without goals, 50.1 with
        // goals.
        if (!RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Golos").gameObject.activeSelf)
        {
            RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition = new Vector2(-75.1f, RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition.y);
        }
        else
        {
            RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition = new Vector2(50.1f, RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition.y);
        }
    }
    /// <summary>
    /// Clears the card display: "Disciplina" and its three children are hidden, every child is
    /// reset to yellow, and every child is named "-", which makes the report send "-". The plus
    /// buttons are enabled and the minus buttons are disabled, so cards can only be added from
    /// here.
    /// </summary>
    public void SetRelatorioDoJogadorDisciplinaNada()
    {
        //Desativa Disciplina
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").gameObject.SetActive(false);
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(0).gameObject.SetActive(false);
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(1).gameObject.SetActive(false);
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(2).gameObject.SetActive(false);
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(0).GetComponent<Image>().color = Cores.Amarelo;
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(1).GetComponent<Image>().color = Cores.Amarelo;
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(2).GetComponent<Image>().color = Cores.Amarelo;
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(0).name = "-";
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(1).name = "-";
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(2).name = "-";

        //Amarelos
        RelatorioDeJogoJogador.Amarelos.transform.Find("Mais").GetComponent<BoxCollider2D>().enabled = true;
        RelatorioDeJogoJogador.Amarelos.transform.Find("Mais/anim/Icon").GetComponent<Image>().color = Cores.LetrasSelecionadas;
        RelatorioDeJogoJogador.Amarelos.transform.Find("Menos").GetComponent<BoxCollider2D>().enabled = false;
        RelatorioDeJogoJogador.Amarelos.transform.Find("Menos/anim/Icon").GetComponent<Image>().color = Cores.LetrasNaoSelecionadas;


        //Vermelhos
        RelatorioDeJogoJogador.Vermelhos.transform.Find("Mais").GetComponent<BoxCollider2D>().enabled = true;
        RelatorioDeJogoJogador.Vermelhos.transform.Find("Mais/anim/Icon").GetComponent<Image>().color = Cores.LetrasSelecionadas;
        RelatorioDeJogoJogador.Vermelhos.transform.Find("Menos").GetComponent<BoxCollider2D>().enabled = false;
        RelatorioDeJogoJogador.Vermelhos.transform.Find("Menos/anim/Icon").GetComponent<Image>().color = Cores.LetrasNaoSelecionadas;

        // There is no else branch here. When "Golos" is visible, the current x position is left
        // unchanged rather than set to 50.1.
        if (!RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Golos").gameObject.activeSelf)
        {
            RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition = new Vector2(50.1f, RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition.y);
        }
    }

    /// <summary>
    /// Picks the team list by age group: "sub-8" and "sub-10" match exactly, and any other value,
    /// null included, falls through to the sub-12 list. The first entry whose Id equals id supplies
    /// its logo. When no entry matches, the competition logo is returned. For example, Escalao
    /// "sub-10" with an id missing from that list yields EliminatoriaMenus.LogoDaCompeticao.
    /// </summary>
    public Sprite GetImageFromEquipasStruck(int id, string Escalao)
    {
        // This starting list is replaced in every branch below. Each branch builds a copy of the
        // chosen list, and only that copy is scanned.
        List<ListaDeEquipas> TempList = new List<ListaDeEquipas>();

        if (Escalao == "sub-8") {TempList = new List<ListaDeEquipas>(ListaDeEquipasSub8);}
        else if (Escalao == "sub-10") {TempList = new List<ListaDeEquipas>(ListaDeEquipasSub10);}
        else {TempList = new List<ListaDeEquipas>(ListaDeEquipasSub12);}

        for (int i = 0; i < TempList.Count; i++)
        {
            if (TempList[i].Id == id)
            {
                return TempList[i].Logotipo;
            }
        }

        return EliminatoriaMenus.LogoDaCompeticao;
    }
    /// <summary>
    /// Same age-group selection and first-match scan as GetImageFromEquipasStruck, but it returns
    /// the team name. When no Id matches, it returns the fixed text "Erro 404".
    /// </summary>
    public string GetNomeFromEquipasStruck(int id, string Escalao)
    {
        List<ListaDeEquipas> TempList = new List<ListaDeEquipas>();

        if (Escalao == "sub-8") { TempList = new List<ListaDeEquipas>(ListaDeEquipasSub8); }
        else if (Escalao == "sub-10") { TempList = new List<ListaDeEquipas>(ListaDeEquipasSub10); }
        else { TempList = new List<ListaDeEquipas>(ListaDeEquipasSub12); }

        for (int i = 0; i < TempList.Count; i++)
        {
            if (TempList[i].Id == id)
            {
                return TempList[i].Nome;
            }
        }

        return "Erro 404";
    }

    /// <summary>
    /// Expects "yyyy-MM-dd HH:mm:ss" with exactly one space between the date and the time. Tracing
    /// "2017-06-01 18:30:00" gives year 2017, month 6, day 1, 18:30:00. Without a space, indexing
    /// SplitdataAndTime[1] throws IndexOutOfRangeException. A non-numeric part makes int.Parse
    /// throw FormatException. A value out of range, such as month 13, makes the DateTime
    /// constructor throw ArgumentOutOfRangeException. The result has DateTimeKind.Unspecified.
    /// </summary>
    DateTime ChangeDataToUnity(string _Data)
    {
        string[] SplitdataAndTime = _Data.Split(' ');

        string[] data = SplitdataAndTime[0].Split('-');//2017-06-01
        string[] time = SplitdataAndTime[1].Split(':');//18:30:00

        string day = data[2];
        string month = data[1];
        string year = data[0];

        string hour = time[0];
        string minute = time[1];
        string seconds = time[2];

        DateTime Tempdt = new DateTime(int.Parse(year), int.Parse(month), int.Parse(day), int.Parse(hour), int.Parse(minute), int.Parse(seconds));

        return Tempdt;
    }

    /// <summary>
    /// Asks for team members of all three competitions in one request. The array order is sub-8,
    /// sub-10, sub-12, taken from the Competicoes ids.
    /// </summary>
    public void Get_All_Playeres()
    {
        TheCommunicationManager.Get_All_Equipas_Elementos_Forms.competition_id1 = Competicoes.IdSub8;
        TheCommunicationManager.Get_All_Equipas_Elementos_Forms.competition_id2 = Competicoes.IdSub10;
        TheCommunicationManager.Get_All_Equipas_Elementos_Forms.competition_id3 = Competicoes.IdSub12;

        FormFields = new string[] { TheCommunicationManager.Get_All_Equipas_Elementos_Forms.competition_id1, TheCommunicationManager.Get_All_Equipas_Elementos_Forms.competition_id2, TheCommunicationManager.Get_All_Equipas_Elementos_Forms.competition_id3};

        TheCommunicationManager.IEnumerator_CALL(FormFields, "Get_All_Equipas_Elementos", "Get_All_Equipas_Elementos_Callback");
    }

    /// <summary>
    /// Lowercases the whole string and then uppercases only the first character, so "aBC DEF"
    /// becomes "Abc def". Later words keep lowercase initials. Null or empty input returns an empty
    /// string. Both case changes use the current culture.
    /// </summary>
    string GrandePrimeiroDepoisPequeno(string s)
    {
        if (string.IsNullOrEmpty(s))
        {
            return string.Empty;
        }
        s = s.ToLower();
        char[] a = s.ToCharArray();
        a[0] = char.ToUpper(a[0]);
        return new string(a);
    }

    /// <summary>
    /// Removes only the space character ' ' from the end and then from the start; tabs and other
    /// whitespace stay. Each loop pass removes one character or stops, and the passes are bounded
    /// by the length. Tracing "  ab " gives "  ab" after the end pass and "ab" after the start
    /// pass. An all-space input such as "   " becomes "". Null or empty input returns an empty
    /// string.
    /// </summary>
    string RemoveEspacosNoFim(string _Nome)
    {
        string Nome = _Nome;

        if (_Nome != null && _Nome != string.Empty)
        {
            //Se acabar em espaço, remove esse espaço.
            for (int i = 0; i < _Nome.Length; i++)
            {
                if (Nome.EndsWith(" "))
                {
                    Nome = Nome.Remove(Nome.Length - 1);
                }
                else
                {
                    break;
                }
            }

            // The start pass is bounded by the length left after the end pass.
            _Nome = Nome;

            //Se começar em espaço, remove esse espaço.
            for (int i = 0; i < _Nome.Length; i++)
            {
                if (Nome.StartsWith(" "))
                {
                    Nome = Nome.Remove(0, 1);
                }
                else
                {
                    break;
                }
            }

            return Nome;
        }

        return string.Empty;
    }

    //---------------------------------- Relatorio de Jogo ----------------------------------
    public void GetAllRelatorio()
    {
        // Requests the match reports for the three competitions, with the ids in the order sub-8,
        // sub-10, sub-12.
        TheCommunicationManager.Select_Relatorio_Jogo_Forms.competition_id1 = Competicoes.IdSub8;
        TheCommunicationManager.Select_Relatorio_Jogo_Forms.competition_id2 = Competicoes.IdSub10;
        TheCommunicationManager.Select_Relatorio_Jogo_Forms.competition_id3 = Competicoes.IdSub12;
        FormFields = new string[] { TheCommunicationManager.Select_Relatorio_Jogo_Forms.competition_id1, TheCommunicationManager.Select_Relatorio_Jogo_Forms.competition_id2, TheCommunicationManager.Select_Relatorio_Jogo_Forms.competition_id3 };
        TheCommunicationManager.IEnumerator_CALL(FormFields, "Select_Relatorio_Jogo", "Select_Relatorio_Jogo_CallBack");
    }

    /// <summary>
    /// Sends the scores held in DadosDoJogo unchanged, with both fair-play values fixed at "0". The
    /// state comes from FolhaDeJogo.NovoEstado, so this request carries a state change. The array
    /// order is schedule id, team 1 goals, team 2 goals, team 1 fair play, team 2 fair play, state.
    /// </summary>
    public void Get_Update_Relatorio_Jogo_Resultado()
    {
        TheCommunicationManager.Update_Relatorio_Jogo_Resultado_Field.Horario_id = FolhaDeJogo.IdJogo.ToString();
        TheCommunicationManager.Update_Relatorio_Jogo_Resultado_Field.equipa1_golos = DadosDoJogo.GolosEquipa1;
        TheCommunicationManager.Update_Relatorio_Jogo_Resultado_Field.equipa2_golos = DadosDoJogo.GolosEquipa2;
        TheCommunicationManager.Update_Relatorio_Jogo_Resultado_Field.equipa1_fairplay = "0";
        TheCommunicationManager.Update_Relatorio_Jogo_Resultado_Field.equipa2_fairplay = "0";
        TheCommunicationManager.Update_Relatorio_Jogo_Resultado_Field.estado = FolhaDeJogo.NovoEstado;
        FormFields = new string[] { TheCommunicationManager.Update_Relatorio_Jogo_Resultado_Field.Horario_id, TheCommunicationManager.Update_Relatorio_Jogo_Resultado_Field.equipa1_golos, TheCommunicationManager.Update_Relatorio_Jogo_Resultado_Field.equipa2_golos, TheCommunicationManager.Update_Relatorio_Jogo_Resultado_Field.equipa1_fairplay, TheCommunicationManager.Update_Relatorio_Jogo_Resultado_Field.equipa2_fairplay, TheCommunicationManager.Update_Relatorio_Jogo_Resultado_Field.estado};

        TheCommunicationManager.IEnumerator_CALL(FormFields, "Update_Relatorio_Jogo_Resultado", "Update_Relatorio_Jogo_Resultado_CallBack");
    }

    /// <summary>
    /// Adjusts the score of the side the edited player belongs to: IsCasa selects team 1, otherwise
    /// team 2. For example, GolosEquipa1 "2" with DiferencaDeGolos -1 sends "1". A score string
    /// that is not an integer makes int.Parse throw. The state sent is DadosDoJogo.Estado, not
    /// NovoEstado, so the current state is kept.
    /// </summary>
    public void Get_Update_Relatorio_Jogo_Resultado_Jogador()
    {
        TheCommunicationManager.Update_Relatorio_Jogo_Resultado_Field.Horario_id = FolhaDeJogo.IdJogo.ToString();

        if (RelatorioDeJogoJogador.IsCasa)
        {
            TheCommunicationManager.Update_Relatorio_Jogo_Resultado_Field.equipa1_golos = (int.Parse(DadosDoJogo.GolosEquipa1) + RelatorioDeJogoJogador.DiferencaDeGolos).ToString();
            TheCommunicationManager.Update_Relatorio_Jogo_Resultado_Field.equipa2_golos = DadosDoJogo.GolosEquipa2;
        }
        else
        {
            TheCommunicationManager.Update_Relatorio_Jogo_Resultado_Field.equipa1_golos = DadosDoJogo.GolosEquipa1;
            TheCommunicationManager.Update_Relatorio_Jogo_Resultado_Field.equipa2_golos = (int.Parse(DadosDoJogo.GolosEquipa2) + RelatorioDeJogoJogador.DiferencaDeGolos).ToString();
        }

        TheCommunicationManager.Update_Relatorio_Jogo_Resultado_Field.equipa1_fairplay = "0";
        TheCommunicationManager.Update_Relatorio_Jogo_Resultado_Field.equipa2_fairplay = "0";
        TheCommunicationManager.Update_Relatorio_Jogo_Resultado_Field.estado = DadosDoJogo.Estado;
        FormFields = new string[] { TheCommunicationManager.Update_Relatorio_Jogo_Resultado_Field.Horario_id, TheCommunicationManager.Update_Relatorio_Jogo_Resultado_Field.equipa1_golos, TheCommunicationManager.Update_Relatorio_Jogo_Resultado_Field.equipa2_golos, TheCommunicationManager.Update_Relatorio_Jogo_Resultado_Field.equipa1_fairplay, TheCommunicationManager.Update_Relatorio_Jogo_Resultado_Field.equipa2_fairplay, TheCommunicationManager.Update_Relatorio_Jogo_Resultado_Field.estado};

        TheCommunicationManager.IEnumerator_CALL(FormFields, "Update_Relatorio_Jogo_Resultado", "Update_Relatorio_Jogo_Resultado_CallBack");
    }

    /// <summary>
    /// Rebuilds the player's side score as goals credited to that side's players plus the number
    /// shown in this player's "Golos/Text". For example, GolosMarcadosPorJogadoresCasa 3 and a
    /// shown "1" send "4" for team 1. The other team's score is passed through unchanged. A
    /// non-integer goals text makes int.Parse throw.
    /// </summary>
    public void Get_Update_Relatorio_Jogo_Resultado_Autogolos()
    {
        TheCommunicationManager.Update_Relatorio_Jogo_Resultado_Field.Horario_id = FolhaDeJogo.IdJogo.ToString();

        if (RelatorioDeJogoJogador.IsCasa)
        {
            TheCommunicationManager.Update_Relatorio_Jogo_Resultado_Field.equipa1_golos = (FolhaDeJogo.GolosMarcadosPorJogadoresCasa + int.Parse(RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Golos/Text").GetComponent<Text>().text)).ToString();
            TheCommunicationManager.Update_Relatorio_Jogo_Resultado_Field.equipa2_golos = DadosDoJogo.GolosEquipa2;
        }
        else
        {
            TheCommunicationManager.Update_Relatorio_Jogo_Resultado_Field.equipa1_golos = DadosDoJogo.GolosEquipa1;
            TheCommunicationManager.Update_Relatorio_Jogo_Resultado_Field.equipa2_golos = (FolhaDeJogo.GolosMarcadosPorJogadoresFora + int.Parse(RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Golos/Text").GetComponent<Text>().text)).ToString();
        }
        Debug.Log("TheCommunicationManager.Update_Relatorio_Jogo_Resultado_Field.equipa1_golos = "+TheCommunicationManager.Update_Relatorio_Jogo_Resultado_Field.equipa1_golos);
        Debug.Log("TheCommunicationManager.Update_Relatorio_Jogo_Resultado_Field.equipa2_golos = " + TheCommunicationManager.Update_Relatorio_Jogo_Resultado_Field.equipa2_golos);

        TheCommunicationManager.Update_Relatorio_Jogo_Resultado_Field.equipa1_fairplay = "0";
        TheCommunicationManager.Update_Relatorio_Jogo_Resultado_Field.equipa2_fairplay = "0";
        TheCommunicationManager.Update_Relatorio_Jogo_Resultado_Field.estado = DadosDoJogo.Estado;
        FormFields = new string[] { TheCommunicationManager.Update_Relatorio_Jogo_Resultado_Field.Horario_id, TheCommunicationManager.Update_Relatorio_Jogo_Resultado_Field.equipa1_golos, TheCommunicationManager.Update_Relatorio_Jogo_Resultado_Field.equipa2_golos, TheCommunicationManager.Update_Relatorio_Jogo_Resultado_Field.equipa1_fairplay, TheCommunicationManager.Update_Relatorio_Jogo_Resultado_Field.equipa2_fairplay, TheCommunicationManager.Update_Relatorio_Jogo_Resultado_Field.estado };

        TheCommunicationManager.IEnumerator_CALL(FormFields, "Update_Relatorio_Jogo_Resultado", "Update_Relatorio_Jogo_Resultado_CallBack");
    }

    /// <summary>
    /// Saves one player's line in the match report: schedule id, player id, goals taken as raw text
    /// from "Golos/Text", and a cards code derived from the child names.
    /// </summary>
    public void Create_or_Update_Relatorio_Jogo_Elemento()
    {
        TheCommunicationManager.Create_or_Update_Relatorio_Jogo_Elemento_Field.Horario_id = FolhaDeJogo.IdJogo.ToString();
        TheCommunicationManager.Create_or_Update_Relatorio_Jogo_Elemento_Field.Elemento_id = RelatorioDeJogoJogador.IdJogador.ToString();
        TheCommunicationManager.Create_or_Update_Relatorio_Jogo_Elemento_Field.golos = RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Golos/Text").GetComponent<Text>().text;

        // Checks run in this order: "A" then "V" gives "AV", and "A" then "A" gives "AA". After
        // that, child 1 alone decides: "A" gives "A" and "V" gives "V". Anything else, such as the
        // all-"-" state, gives "-". The pair checks must stay first, because child 1 named "A" or
        // "V" would otherwise match a single-card branch.
        if (RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(0).name == "A" && RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(1).name == "V")
        {
            TheCommunicationManager.Create_or_Update_Relatorio_Jogo_Elemento_Field.cartoes = "AV";
        }
        else
        if (RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(0).name == "A" && RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(1).name == "A")
        {
            TheCommunicationManager.Create_or_Update_Relatorio_Jogo_Elemento_Field.cartoes = "AA";
        }
        else
        if (RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(1).name == "A")
        {
            TheCommunicationManager.Create_or_Update_Relatorio_Jogo_Elemento_Field.cartoes = "A";
        }
        else
        if (RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(1).name == "V")
        {
            TheCommunicationManager.Create_or_Update_Relatorio_Jogo_Elemento_Field.cartoes = "V";
        }
        else
        { 
            TheCommunicationManager.Create_or_Update_Relatorio_Jogo_Elemento_Field.cartoes = "-";
        }

        FormFields = new string[] { TheCommunicationManager.Create_or_Update_Relatorio_Jogo_Elemento_Field.Horario_id, TheCommunicationManager.Create_or_Update_Relatorio_Jogo_Elemento_Field.Elemento_id, TheCommunicationManager.Create_or_Update_Relatorio_Jogo_Elemento_Field.golos, TheCommunicationManager.Create_or_Update_Relatorio_Jogo_Elemento_Field.cartoes };

        TheCommunicationManager.IEnumerator_CALL(FormFields, "Create_or_Update_Relatorio_Jogo_Elemento", "Create_or_Update_Relatorio_Jogo_Elemento_CallBack");
    }

    /// <summary>
    /// Sets both team ids of a knockout fixture in one request, with the array order schedule id,
    /// home team, away team.
    /// </summary>
    public void Update_Eliminatorias_Resultado(int Horario_id, int Equipa1_id, int Equipa2_id)
    {
        TheCommunicationManager.Update_Equipas_em_Horarios.Horario_id = Horario_id.ToString();
        TheCommunicationManager.Update_Equipas_em_Horarios.Equipa1_id = Equipa1_id.ToString();
        TheCommunicationManager.Update_Equipas_em_Horarios.Equipa2_id = Equipa2_id.ToString();
        FormFields = new string[] { TheCommunicationManager.Update_Equipas_em_Horarios.Horario_id, TheCommunicationManager.Update_Equipas_em_Horarios.Equipa1_id, TheCommunicationManager.Update_Equipas_em_Horarios.Equipa2_id};
        TheCommunicationManager.IEnumerator_CALL(FormFields, "Update_Equipas_em_Horarios", "Update_Equipas_em_Horarios_CallBack");
    }

    /// <summary>
    /// Sends only the schedule id and the home team. The away id may still hold a value on the
    /// shared Update_Equipas_em_Horarios form, but it is not placed in FormFields.
    /// </summary>
    public void Update_Equipa_Casa_em_Horarios(int Horario_id, int Equipa1_id)
    {
        TheCommunicationManager.Update_Equipas_em_Horarios.Horario_id = Horario_id.ToString();
        TheCommunicationManager.Update_Equipas_em_Horarios.Equipa1_id = Equipa1_id.ToString();
        FormFields = new string[] { TheCommunicationManager.Update_Equipas_em_Horarios.Horario_id, TheCommunicationManager.Update_Equipas_em_Horarios.Equipa1_id};
        TheCommunicationManager.IEnumerator_CALL(FormFields, "Update_Equipa_Casa_em_Horarios", "Update_Equipa_Casa_em_Horarios_CallBack");
    }

    /// <summary>
    /// Mirror of the home-team update: only the schedule id and the away team are sent, on the same
    /// shared form object.
    /// </summary>
    public void Update_Equipa_Fora_em_Horarios(int Horario_id, int Equipa2_id)
    {
        TheCommunicationManager.Update_Equipas_em_Horarios.Horario_id = Horario_id.ToString();
        TheCommunicationManager.Update_Equipas_em_Horarios.Equipa2_id = Equipa2_id.ToString();
        FormFields = new string[] { TheCommunicationManager.Update_Equipas_em_Horarios.Horario_id, TheCommunicationManager.Update_Equipas_em_Horarios.Equipa2_id};
        TheCommunicationManager.IEnumerator_CALL(FormFields, "Update_Equipa_Fora_em_Horarios", "Update_Equipa_Fora_em_Horarios_CallBack");
    }

    /// <summary>
    /// Sends a final standing as competition id, team id, position. The endpoint name used is
    /// "Create_or_Update_Final_Classification".
    /// </summary>
    public void Create_Final_Classification(int CompeticaoId, int Equipa_id, int Classification)
    {
        TheCommunicationManager.Create_Final_Classification.competition_id = CompeticaoId.ToString();
        TheCommunicationManager.Create_Final_Classification.equipa_id = Equipa_id.ToString();
        TheCommunicationManager.Create_Final_Classification.classification = Classification.ToString();
        FormFields = new string[] { TheCommunicationManager.Create_Final_Classification.competition_id, TheCommunicationManager.Create_Final_Classification.equipa_id, TheCommunicationManager.Create_Final_Classification.classification };
        TheCommunicationManager.IEnumerator_CALL(FormFields, "Create_or_Update_Final_Classification", "Create_Final_Classification_CallBack");
    }

    /// <summary>
    /// Closes one layer per call, in priority order: the match-state popup first, then the player
    /// report popup. Only when neither popup is open and the report menu is active does it set
    /// Fitacola.VemDeBack and call SetJogo.
    /// </summary>
    public void Back()
    {
        if (FolhaDeJogo.PopUpMudaEstadoDeJogo.activeSelf)
        {
            FolhaDeJogo.PopUpMudaEstadoDeJogo.SetActive(false);
        }
        else if (RelatorioDeJogoJogador.PopUpGeral.activeSelf)
        {
            RelatorioDeJogoJogador.PopUpGeral.SetActive(false);
        }
        else if (Menus.RelatorioJogos.activeSelf)
        {
            Fitacola.VemDeBack = true;
            SetJogo();
        }

    }
}
