/*
 * Builds the scrollable match calendar for the chosen age group, formats each match card, and
 * drives the age-group tabs and data requests of the table pages. CreateListeOfCalendario picks
 * one of three calendar arrays from Competicoes.EscalaoEscolhido and removes the previous cards.
 * It then makes three passes over the array: live matches first, then upcoming ones, then finished
 * ones, which go last and in reverse array order. Advertising cards from ListaPub are interleaved
 * after every fourth match card. Each card is styled by SetJogosObjecto, and the method ends by
 * setting the team ids for the match report. The SetTabela methods write the same EscalaoEscolhido
 * field, then rebuild the table.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;

public partial class AppManager : MonoBehaviour
{
    //Ligado aos Botoes

    /*<----Pagina do Calendario------->*/
    public void CreateListeOfCalendario()
    {
        // StopMovement halts any scroll inertia, so the list is not still sliding while its
        // content is replaced.
        JogosMenus.Content.transform.parent.parent.GetComponent<ScrollRect>().StopMovement();

        // Any value other than "sub-8" or "sub-10", including an unset one, falls through to the
        // Sub12 calendar.
        if (Competicoes.EscalaoEscolhido == "sub-8")
        {
            Temp_Calendario = CalendarioSub8;
        }
        else if (Competicoes.EscalaoEscolhido == "sub-10")
        {
            Temp_Calendario = CalendarioSub10;
        }
        else
        {
            Temp_Calendario = CalendarioSub12;
        }

        // DeletePrefabCalendario only destroys the previous cards and ads, so the list still holds
        // their references and must be cleared before reuse.
        DeletePrefabCalendario();

        Temp_Calendario_PreFab.Clear();

        // Finished-match cards are collected here rather than parented at once, so they can be
        // appended after every other card in reverse order.
        List<GameObject> TempTerminados = new List<GameObject>();

        GameObject Jogos, Pub;

        // TempNumPubs is the index in ListaPub of the next ad and wraps back to 0.
        // TempNumJogosByPub counts the live and upcoming cards placed so far.
        int TempNumPubs = 0;
        int TempNumJogosByPub = 0;

        // Only the live and upcoming cases set this flag, so the in-loop ad check runs once per
        // new card and never during the finished pass.
        bool VerificaAdPublicidade = false;

        // Three passes over the same array give the order live, upcoming, finished, each keeping
        // array order. An entry whose Estado matches none of the three strings never gets a card.
        for (int f = 0; f < 3; f++)
        {
            for (int i = 0; i < Temp_Calendario.Length; i++)
            {
                // Entries rejected by the filter get no card and do not advance the ad count.
                if (VerificaFiltro(Temp_Calendario[i].IdEquipa1, Temp_Calendario[i].IdEquipa2, Temp_Calendario[i].Liga))
                {
                    switch (f)
                    {
                        case 0://Acontecendo
                            if (Temp_Calendario[i].Estado == "Acontecendo")
                            {
                                Jogos = GameObject.Instantiate(JogosMenus.Prefab);
                                // The card's name records its index i in the chosen calendar
                                // array.
                                Jogos.name = i.ToString();

                                // Hora must contain a colon: "18:30" splits into "18" and "30",
                                // passed on as hour and minutes. Without a colon, TempHora[1] does
                                // not exist and indexing it throws.
                                string[] TempHora = Temp_Calendario[i].Hora.Split(':');

                                // The display label is written back into the calendar entry
                                // itself, so the array is changed and not only the card.
                                Temp_Calendario[i].Data = VerificaTempo(Temp_Calendario[i].Data_hora);

                                Jogos = SetJogosObjecto(Jogos, Temp_Calendario[i].NameEquipa1, Temp_Calendario[i].NameEquipa2, Temp_Calendario[i].LogoEquipa1, Temp_Calendario[i].LogoEquipa2, Temp_Calendario[i].GolosEquipa1, Temp_Calendario[i].GolosEquipa2, TempHora[0], TempHora[1], Temp_Calendario[i].Data, Temp_Calendario[i].Estado, Temp_Calendario[i].Liga);

                                Jogos.transform.SetParent(JogosMenus.Content.transform);
                                Temp_Calendario_PreFab.Add(Jogos);

                                TempNumJogosByPub++;
                                VerificaAdPublicidade = true;
                            }
                            break;

                        case 1://Por Acontecer
                            if (Temp_Calendario[i].Estado == "Por Acontecer")
                            {
                                Jogos = GameObject.Instantiate(JogosMenus.Prefab);
                                Jogos.name = i.ToString();

                                string[] TempHora = Temp_Calendario[i].Hora.Split(':');

                                Temp_Calendario[i].Data = VerificaTempo(Temp_Calendario[i].Data_hora);

                                Jogos = SetJogosObjecto(Jogos, Temp_Calendario[i].NameEquipa1, Temp_Calendario[i].NameEquipa2, Temp_Calendario[i].LogoEquipa1, Temp_Calendario[i].LogoEquipa2, Temp_Calendario[i].GolosEquipa1, Temp_Calendario[i].GolosEquipa2, TempHora[0], TempHora[1], Temp_Calendario[i].Data, Temp_Calendario[i].Estado, Temp_Calendario[i].Liga);

                                Jogos.transform.SetParent(JogosMenus.Content.transform);
                                Temp_Calendario_PreFab.Add(Jogos);

                                TempNumJogosByPub++;
                                VerificaAdPublicidade = true;
                            }
                            break;

                        case 2://Ja acontenceu
                            if (Temp_Calendario[i].Estado == "Ja Aconteceu")
                            {
                                Jogos = GameObject.Instantiate(JogosMenus.Prefab);
                                Jogos.name = i.ToString();

                                string[] TempHora = Temp_Calendario[i].Hora.Split(':');

                                Temp_Calendario[i].Data = VerificaTempo(Temp_Calendario[i].Data_hora);

                                Jogos = SetJogosObjecto(Jogos, Temp_Calendario[i].NameEquipa1, Temp_Calendario[i].NameEquipa2, Temp_Calendario[i].LogoEquipa1, Temp_Calendario[i].LogoEquipa2, Temp_Calendario[i].GolosEquipa1, Temp_Calendario[i].GolosEquipa2, TempHora[0], TempHora[1], Temp_Calendario[i].Data, Temp_Calendario[i].Estado, Temp_Calendario[i].Liga);

                                // Finished cards are fully styled here but are not parented or
                                // added to Temp_Calendario_PreFab until the reverse loop below.
                                TempTerminados.Add(Jogos);
                            }
                            break;
                    }

                    // An ad follows every fourth live or upcoming card. With 9 such cards, ads
                    // follow cards 4 and 8. With three ads in ListaPub they rotate 0, 1, 2, 0 and
                    // so on.
                    if (ListaPub.Length > 0 && VerificaAdPublicidade) //Somente ativar se existir PUBs
                    {
                        if (TempNumJogosByPub % 4 == 0)
                        {
                            Pub = GameObject.Instantiate(JogosMenus.PublicidadePrefab);
                            Pub.name = ListaPub[TempNumPubs].Num.ToString();
                            Pub.transform.Find("Logo").GetComponent<Image>().sprite = ListaPub[TempNumPubs].Logotipo;
                            Pub.transform.Find("Text").GetComponent<Text>().text = ListaPub[TempNumPubs].Text;
                            Pub.transform.Find("Fundo").GetComponent<Image>().color = ListaPub[TempNumPubs].Cor;

                            Pub.transform.SetParent(JogosMenus.Content.transform);
                            Temp_Calendario_PreFab.Add(Pub);

                            if (TempNumPubs == (ListaPub.Length - 1))
                            {
                                TempNumPubs = 0;
                            }
                            else
                            {
                                TempNumPubs++;
                            }
                        }
                        // Clearing the flag keeps later filtered-out or non-matching iterations
                        // from inserting a second ad on the same count.
                        VerificaAdPublicidade = false;
                    }
                }
            }
        }

        if (TempTerminados.Count > 0)
        {
            int TempNumTerminados = 1;
            // Walking from last to first puts the finished match that is latest in the array at
            // the top of the finished block.
            for (int i = TempTerminados.Count - 1; i >= 0; i--)
            {
                TempTerminados[i].transform.SetParent(JogosMenus.Content.transform);
                Temp_Calendario_PreFab.Add(TempTerminados[i]);
                if (ListaPub.Length > 0)
                {
                    // The count carries on from the live and upcoming total. With 6 such cards,
                    // TempNumTerminados is 2 on the second finished card, giving 8, so an ad
                    // follows it. TempNumPubs also carries over, so the rotation continues.
                    if ((TempNumJogosByPub + TempNumTerminados) % 4 == 0)
                    {
                        Pub = GameObject.Instantiate(JogosMenus.PublicidadePrefab);
                        Pub.name = ListaPub[TempNumPubs].Num.ToString();
                        Pub.transform.Find("Logo").GetComponent<Image>().sprite = ListaPub[TempNumPubs].Logotipo;
                        Pub.transform.Find("Text").GetComponent<Text>().text = ListaPub[TempNumPubs].Text;
                        Pub.transform.Find("Fundo").GetComponent<Image>().color = ListaPub[TempNumPubs].Cor;

                        Pub.transform.SetParent(JogosMenus.Content.transform);
                        Temp_Calendario_PreFab.Add(Pub);

                        if (TempNumPubs == (ListaPub.Length - 1))
                        {
                            TempNumPubs = 0;
                        }
                        else
                        {
                            TempNumPubs++;
                        }
                    }
                }

                TempNumTerminados++;
            }
        }

        // Unless the page is being rebuilt on returning with VemDeBack, the content is moved to y
        // = 790 and x is kept. The flag is then reset, so the next build repositions again.
        if (!Fitacola.VemDeBack)
        {
            JogosMenus.Content.GetComponent<RectTransform>().anchoredPosition = new Vector2(JogosMenus.Content.GetComponent<RectTransform>().anchoredPosition.x, 790f);
        }
        Fitacola.VemDeBack = false;

        bool ac = false;
        // If the chosen calendar is empty, this gives -1, which equals Length - 1 below. The id-45
        // branch is then taken and no array element is read.
        FolhaDeJogo.NumJogo = Math.Min(FolhaDeJogo.NumJogo, Temp_Calendario.Length - 1);

        if (Competicoes.EscalaoEscolhido == "sub-8")
        {
            // NumJogo may come from a report opened in another age group, so it is first held
            // within the chosen calendar. When NumJogo is that calendar's last index, both team
            // ids are set to 45 and SetRelatorio receives true. Otherwise the ids come from that
            // match.
            if(FolhaDeJogo.NumJogo == CalendarioSub8.Length - 1)
            {
                FolhaDeJogo.EquipaIdCasa = 45;
                FolhaDeJogo.EquipaIdFora = 45;
                ac = true;
            }
            else
            {
                FolhaDeJogo.EquipaIdCasa = CalendarioSub8[FolhaDeJogo.NumJogo].IdEquipa1;
                FolhaDeJogo.EquipaIdFora = CalendarioSub8[FolhaDeJogo.NumJogo].IdEquipa2;
            }
            
        }
        else if (Competicoes.EscalaoEscolhido == "sub-10")
        {
            if (FolhaDeJogo.NumJogo == CalendarioSub10.Length - 1)
            {
                FolhaDeJogo.EquipaIdCasa = 45;
                FolhaDeJogo.EquipaIdFora = 45;
                ac = true;
            }
            else
            {
                FolhaDeJogo.EquipaIdCasa = CalendarioSub10[FolhaDeJogo.NumJogo].IdEquipa1;
                FolhaDeJogo.EquipaIdFora = CalendarioSub10[FolhaDeJogo.NumJogo].IdEquipa2;
            }
        }
        else if (Competicoes.EscalaoEscolhido == "sub-12")
        {
            if (FolhaDeJogo.NumJogo == CalendarioSub12.Length - 1)
            {
                FolhaDeJogo.EquipaIdCasa = 45;
                FolhaDeJogo.EquipaIdFora = 45;
                ac = true;
            }
            else
            {
                FolhaDeJogo.EquipaIdCasa = CalendarioSub12[FolhaDeJogo.NumJogo].IdEquipa1;
                FolhaDeJogo.EquipaIdFora = CalendarioSub12[FolhaDeJogo.NumJogo].IdEquipa2;
            }
        }
        SetRelatorio(ac);
    }

    /// <summary>
    /// Decides whether a match passes the current filter: by team id, by group name, or with no
    /// filtering for any other Filtro value, including null.
    /// </summary>
    private bool VerificaFiltro(int _EquipaCasa, int _EquipaFora, string _Grupo)
    {
        // With "Equipa", the match is kept if the chosen team plays on either side. IdEquipa 7
        // accepts both 7 against 3 and 3 against 7.
        if (JogosMenus.Filtro == "Equipa")
        {
            if (JogosMenus.IdEquipa == _EquipaCasa || JogosMenus.IdEquipa == _EquipaFora)
            {
                return true;
            }
            return false;
        }
        else if (JogosMenus.Filtro == "Grupo")
        {
            // The group test is an exact, case-sensitive string comparison of the match's Liga
            // against JogosMenus.Grupo.
            if (_Grupo == JogosMenus.Grupo)
            {
                return true;
            }
            return false;
        }
        else
        {
            return true;
        }
    }

    /// <summary>
    /// Turns a match date into its label: "Amanhã" for tomorrow, "Hoje" for today, otherwise a
    /// numeric day/month/year date.
    /// </summary>
    public string VerificaTempo(DateTime Tempo)
    {
        // Both sides are reduced to their dates, so the time of day is ignored and TotalDays is a
        // whole number of days.
        TimeSpan TimeAcontecer = (Tempo.Date - DateTime.Today);

        if (TimeAcontecer.TotalDays == 1)
        {
            return "Amanhã";
        }
        else if (TimeAcontecer.TotalDays == 0)
        {
            return "Hoje";
        }
        else
        {
            // Past dates (negative days) and dates two or more days ahead land here. Day and month
            // are zero-padded to two digits and the year to four.
            return Tempo.Day.ToString("D2") + "/" + Tempo.Month.ToString("D2") + "/" + Tempo.Year.ToString("D4");
        }
    }

    /// <summary>
    /// Fills one match card: team names, icons, group label and date, then score or kickoff time
    /// and colours by state, and bold for the winner of a finished match. It returns the same
    /// object it was given.
    /// </summary>
    public GameObject SetJogosObjecto(GameObject _Jogos, string NomeCasa, string NomeFora, Sprite EquipaCasa, Sprite EquipaFora, string ResultadoCasa, string ResultadoFora, string Hora, string Minutos, string Data, string Estado, string Liga)
    {
        // RG1 and RG2 stay 0 unless parsed, and TryParse also writes 0 on failure, so unparsed
        // scores count as a draw in the winner check below.
        int RG1 = 0, RG2 = 0;

        // A card with a "A designar" team has its collider turned off, so it does not respond to
        // taps. Selection matches stay tappable even with placeholder names.
        if ((NomeCasa == "A designar" || NomeFora == "A designar") && Liga != "Jogo de seleções")
        {
            _Jogos.GetComponent<BoxCollider2D>().enabled = false;
        }
        else
        {
            _Jogos.GetComponent<BoxCollider2D>().enabled = true;
        }

        if (Liga != "Jogo de seleções")
        {
            _Jogos.transform.Find("LugarCasa/Text").GetComponent<Text>().text = NomeCasa;
            _Jogos.transform.Find("LugarFora/Text").GetComponent<Text>().text = NomeFora;
        }
        else
        {
            // Selection matches always show these fixed labels, whatever names were passed in.
            _Jogos.transform.Find("LugarCasa/Text").GetComponent<Text>().text = "Seleção A";
            _Jogos.transform.Find("LugarFora/Text").GetComponent<Text>().text = "Seleção B";
        }

        // Underscores in the league name become spaces, so "x_y" is shown as "x y".
        _Jogos.transform.Find("Grupo").GetComponent<Text>().text = Liga.Replace("_"," ");

        _Jogos.transform.Find("LugarCasa/Icon").GetComponent<Image>().sprite = EquipaCasa;
        _Jogos.transform.Find("LugarFora/Icon").GetComponent<Image>().sprite = EquipaFora;

        // These are the date defaults. The state branches below may override the colour, and a
        // finished match also overrides the text and font.
        _Jogos.transform.Find("Data").GetComponent<Text>().text = Data;
        _Jogos.transform.Find("Data").GetComponent<Text>().font = TipoDeLetra.Regular;
        _Jogos.transform.Find("Data").GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;

        // The Resultado area is written only when the home score parses. Otherwise the prefab's
        // own Resultado text and colours remain.
        if (int.TryParse(ResultadoCasa, out RG1))
        {
            if (int.TryParse(ResultadoFora, out RG2))
            {
                if (Estado == "Ja Aconteceu")
                {
                    _Jogos.transform.Find("Resultado/Text").GetComponent<Text>().text = ResultadoCasa + " - " + ResultadoFora;
                    _Jogos.transform.Find("Resultado/Fundo").GetComponent<Image>().color = Cores.LetrasSelecionadas;
                    _Jogos.transform.Find("Data").GetComponent<Text>().color = Cores.Terminou;
                    _Jogos.transform.Find("Legenda").GetComponent<Image>().color = Cores.Terminou;
                }
                else if (Estado == "Acontecendo")
                {
                    _Jogos.transform.Find("Resultado/Text").GetComponent<Text>().text = ResultadoCasa + " - " + ResultadoFora;
                    _Jogos.transform.Find("Resultado/Fundo").GetComponent<Image>().color = Cores.Adecorrer;
                    _Jogos.transform.Find("Data").GetComponent<Text>().color = Cores.Invisivel;
                    _Jogos.transform.Find("Legenda").GetComponent<Image>().color = Cores.Adecorrer;
                }
                else if (Estado == "Por Acontecer")
                {
                    // Upcoming matches show the kickoff time, not the score, but only when both
                    // score strings parse, for example "0" and "0". Hora "9" and Minutos "5" give
                    // "09:05". int.Parse throws on non-numeric hour or minute text.
                    _Jogos.transform.Find("Resultado/Text").GetComponent<Text>().text = int.Parse(Hora).ToString("00")+":"+int.Parse(Minutos).ToString("00");
                    _Jogos.transform.Find("Resultado/Fundo").GetComponent<Image>().color = Cores.LetrasSelecionadas;
                    _Jogos.transform.Find("Data").GetComponent<Text>().color = Cores.LetrasSelecionadas;
                    _Jogos.transform.Find("Legenda").GetComponent<Image>().color = Cores.Invisivel;
                }
            }
            else
            {
                // The home score parsed but the away score did not, so a placeholder dash is
                // shown. The state colours for Data and Legenda are not applied in this case.
                _Jogos.transform.Find("Resultado/Text").GetComponent<Text>().text = " - ";
                _Jogos.transform.Find("Resultado/Fundo").GetComponent<Image>().color = Cores.LetrasSelecionadas;
            }
        }

        // This runs whatever the parse result was: a finished match always shows "Terminou" in
        // bold in place of its date.
        if (Estado == "Ja Aconteceu")
        {
            Data = "Terminou";
            _Jogos.transform.Find("Data").GetComponent<Text>().font = TipoDeLetra.Bold;
            _Jogos.transform.Find("Data").GetComponent<Text>().text = Data;

            // The winner's name is bolded: 3 - 1 bolds the home team. Equal or unparsed scores
            // leave both regular.
            if (RG1 > RG2)
            {
                _Jogos.transform.Find("LugarCasa/Text").GetComponent<Text>().font = TipoDeLetra.Bold;
                _Jogos.transform.Find("LugarFora/Text").GetComponent<Text>().font = TipoDeLetra.Regular;
            }
            else if (RG1 < RG2)
            {
                _Jogos.transform.Find("LugarCasa/Text").GetComponent<Text>().font = TipoDeLetra.Regular;
                _Jogos.transform.Find("LugarFora/Text").GetComponent<Text>().font = TipoDeLetra.Bold;
            }
            else
            {
                _Jogos.transform.Find("LugarCasa/Text").GetComponent<Text>().font = TipoDeLetra.Regular;
                _Jogos.transform.Find("LugarFora/Text").GetComponent<Text>().font = TipoDeLetra.Regular;
            }
        }
        return _Jogos;
    }

    /// <summary>
    /// Destroys every object in Temp_Calendario_PreFab but leaves the references in the list, so
    /// the caller has to Clear it. Unity's Destroy takes effect at the end of the frame, so the old
    /// objects stay under Content for the rest of that frame.
    /// </summary>
    public void DeletePrefabCalendario()
    {
        for (int i = 0; i < Temp_Calendario_PreFab.Count; i++)
        {
            Destroy(Temp_Calendario_PreFab[i]);
        }
    }

    /*<----Pagina do Grupos e Classifiacao------->*/
    public void GetAllGrupos()
    {
        // The three competition ids are copied into the request's fields, then passed in the same
        // sub-8, sub-10, sub-12 order.
        TheCommunicationManager.Get_Grupos_Table_fields.competition_id1 = Competicoes.IdSub8;
        TheCommunicationManager.Get_Grupos_Table_fields.competition_id2 = Competicoes.IdSub10;
        TheCommunicationManager.Get_Grupos_Table_fields.competition_id3 = Competicoes.IdSub12;

        // FormFields is a shared field and is overwritten on every request built in this class.
        FormFields = new string[] { TheCommunicationManager.Get_Grupos_Table_fields.competition_id1, TheCommunicationManager.Get_Grupos_Table_fields.competition_id2, TheCommunicationManager.Get_Grupos_Table_fields.competition_id3 };
        // The request and its callback are named as strings, here "Get_Grupos_Table" and
        // "Get_Grupos_Table_CallBack".
        TheCommunicationManager.IEnumerator_CALL(FormFields, "Get_Grupos_Table", "Get_Grupos_Table_CallBack");
    }

    /// <summary>
    /// Same pattern as GetAllGrupos, for the final classification request and its callback name.
    /// </summary>
    public void GetAllClassificacao()
    {
        TheCommunicationManager.Get_Final_Classification_fields.competition_id1 = Competicoes.IdSub8;
        TheCommunicationManager.Get_Final_Classification_fields.competition_id2 = Competicoes.IdSub10;
        TheCommunicationManager.Get_Final_Classification_fields.competition_id3 = Competicoes.IdSub12;

        FormFields = new string[] { TheCommunicationManager.Get_Final_Classification_fields.competition_id1, TheCommunicationManager.Get_Final_Classification_fields.competition_id2, TheCommunicationManager.Get_Final_Classification_fields.competition_id3 };
        TheCommunicationManager.IEnumerator_CALL(FormFields, "Get_Final_Classification", "Get_Final_Classification_CallBack");
    }

    //Ligado aos Botoes

    /*<----Funçoes Recorrentes------->*/
    public void SetCabecalhoWithoutGeral()
    {
        // Resets the tab header to its three age-group tabs, with every button shown and fixed
        // labels.
        TabelasMenus.Sub8Texto.GetComponent<Text>().text = "Sub-8";
        TabelasMenus.Sub10Texto.GetComponent<Text>().text = "Sub-10";
        TabelasMenus.Sub12Texto.GetComponent<Text>().text = "Sub-12";

        TabelasMenus.Sub8Botao.SetActive(true);
        TabelasMenus.Sub10Botao.SetActive(true);
        TabelasMenus.Sub12Botao.SetActive(true);

        // Sets the underline sizes: each is 2 high, and the sub-8 line is narrower than the other
        // two.
        TabelasMenus.Sub8Linha.GetComponent<RectTransform>().sizeDelta = new Vector2(93, 2);
        TabelasMenus.Sub10Linha.GetComponent<RectTransform>().sizeDelta = new Vector2(112, 2);
        TabelasMenus.Sub12Linha.GetComponent<RectTransform>().sizeDelta = new Vector2(112, 2);
    }

    /// <summary>
    /// Marks the sub-8 tab as selected: bar colour, bold coloured label and its own underline. The
    /// other two tabs get regular, unselected styling. The table is then rebuilt.
    /// </summary>
    public void SetTabelaSub8()
    {
        ObjectosGerais.BarraDoEscalao.GetComponent<Image>().color = Cores.Sub8;

        // The selected tab's collider is off, so tapping it again does nothing, while the other
        // two stay tappable.
        TabelasMenus.Sub8Botao.GetComponent<BoxCollider2D>().enabled = false;
        TabelasMenus.Sub10Botao.GetComponent<BoxCollider2D>().enabled = true;
        TabelasMenus.Sub12Botao.GetComponent<BoxCollider2D>().enabled = true;

        TabelasMenus.Sub8Texto.GetComponent<Text>().color = Cores.Sub8;
        TabelasMenus.Sub10Texto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;
        TabelasMenus.Sub12Texto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;

        TabelasMenus.Sub8Texto.GetComponent<Text>().font = TipoDeLetra.Bold;
        TabelasMenus.Sub10Texto.GetComponent<Text>().font = TipoDeLetra.Regular;
        TabelasMenus.Sub12Texto.GetComponent<Text>().font = TipoDeLetra.Regular;

        TabelasMenus.Sub8Linha.SetActive(true);
        TabelasMenus.Sub10Linha.SetActive(false);
        TabelasMenus.Sub12Linha.SetActive(false);

        // EscalaoEscolhido is the same field CreateListeOfCalendario reads to pick its calendar,
        // so switching tabs here also changes which calendar that method builds.
        Competicoes.EscalaoEscolhido = "sub-8";

        CreateListeOfTabela();
    }

    /// <summary>
    /// Same as SetTabelaSub8, for the sub-10 tab and colour.
    /// </summary>
    public void SetTabelaSub10()
    {
        ObjectosGerais.BarraDoEscalao.GetComponent<Image>().color = Cores.Sub10;

        TabelasMenus.Sub8Botao.GetComponent<BoxCollider2D>().enabled = true;
        TabelasMenus.Sub10Botao.GetComponent<BoxCollider2D>().enabled = false;
        TabelasMenus.Sub12Botao.GetComponent<BoxCollider2D>().enabled = true;

        TabelasMenus.Sub8Texto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;
        TabelasMenus.Sub10Texto.GetComponent<Text>().color = Cores.Sub10;
        TabelasMenus.Sub12Texto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;

        TabelasMenus.Sub8Texto.GetComponent<Text>().font = TipoDeLetra.Regular;
        TabelasMenus.Sub10Texto.GetComponent<Text>().font = TipoDeLetra.Bold;
        TabelasMenus.Sub12Texto.GetComponent<Text>().font = TipoDeLetra.Regular;

        TabelasMenus.Sub8Linha.SetActive(false);
        TabelasMenus.Sub10Linha.SetActive(true);
        TabelasMenus.Sub12Linha.SetActive(false);

        Competicoes.EscalaoEscolhido = "sub-10";

        CreateListeOfTabela();
    }

    /// <summary>
    /// Same as SetTabelaSub8, for the sub-12 tab and colour.
    /// </summary>
    public void SetTabelaSub12()
    {
        ObjectosGerais.BarraDoEscalao.GetComponent<Image>().color = Cores.Sub12;

        TabelasMenus.Sub8Botao.GetComponent<BoxCollider2D>().enabled = true;
        TabelasMenus.Sub10Botao.GetComponent<BoxCollider2D>().enabled = true;
        TabelasMenus.Sub12Botao.GetComponent<BoxCollider2D>().enabled = false;

        TabelasMenus.Sub8Texto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;
        TabelasMenus.Sub10Texto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;
        TabelasMenus.Sub12Texto.GetComponent<Text>().color = Cores.Sub12;

        TabelasMenus.Sub8Texto.GetComponent<Text>().font = TipoDeLetra.Regular;
        TabelasMenus.Sub10Texto.GetComponent<Text>().font = TipoDeLetra.Regular;
        TabelasMenus.Sub12Texto.GetComponent<Text>().font = TipoDeLetra.Bold;

        TabelasMenus.Sub8Linha.SetActive(false);
        TabelasMenus.Sub10Linha.SetActive(false);
        TabelasMenus.Sub12Linha.SetActive(true);

        Competicoes.EscalaoEscolhido = "sub-12";

        // The table is rebuilt only after EscalaoEscolhido has been set to "sub-12" on the line
        // above.
        CreateListeOfTabela();
    }
}
