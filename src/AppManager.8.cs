/*
 * Fills the match report screen for one game, then lists both squads under it. SetRelatorio picks
 * the home and away teams and the game record from the lists of the chosen age bracket. It writes
 * logos, names, venue, referee and the score or kick-off time into the screen, colours the game's
 * status buttons and sizes the player area for admin or non-admin users, then calls
 * SetPlayersInRelatorio. That method relies on FolhaDeJogo.CompetitionId and the two team ids set
 * beforehand. It filters the shared Jogador array into home and away lists and builds one UI row
 * per entry, padding both columns with filler rows to the same length.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Firebase.Messaging;
using Firebase.Analytics;

public partial class AppManager : MonoBehaviour {

    /// <summary>
    /// When Seleccao is true the two selection teams are used as home and away and get the
    /// bracket's competition id; otherwise the teams are looked up by FolhaDeJogo.EquipaIdCasa and
    /// EquipaIdFora. SetPlayersInRelatorio reads the FolhaDeJogo fields set here, CompetitionId
    /// above all, so its call has to stay at the end.
    /// </summary>
    public void SetRelatorio(bool Seleccao = false) {

        // Fresh instances, so if a team is not found the code below reads the instance's default
        // logo and name instead of dereferencing null.
        ListaDeEquipas Casa = new ListaDeEquipas();
        ListaDeEquipas Fora = new ListaDeEquipas();

        // Resets the vertical anchored position of the home list's parent to 655 and keeps its x.
        FolhaDeJogo.LugarJogadoresCasa.transform.parent.GetComponent<RectTransform>().anchoredPosition = new Vector2(FolhaDeJogo.LugarJogadoresCasa.transform.parent.GetComponent<RectTransform>().anchoredPosition.x, 655);

        // Brackets other than "sub-8" and "sub-10" all fall through to the sub-12 lists, id and
        // calendar in the last branch.
        if (Competicoes.EscalaoEscolhido == "sub-8") {
            // encontrou marks that one of the two teams is already set. The second hit loads the
            // game from the bracket's calendar at FolhaDeJogo.NumJogo and leaves the loop. If only
            // one team or none is found, or the list is empty, DadosDoJogo keeps whatever value it
            // held before.
            bool encontrou;
            encontrou = false;
            for (int i = 0; i < ListaDeEquipasSub8.Length; i++) {
                // In selection mode the index is not used. On the first pass this block sets
                // encontrou, and the SeleccaoB block below finds it set, so both teams and the
                // game are loaded in one iteration as long as the list has at least one entry.
                if (Seleccao) {
                    // int.Parse throws FormatException if the stored bracket id is not an integer
                    // string.
                    SeleccaoA.Competition_id = int.Parse(Competicoes.IdSub8);
                    Casa = SeleccaoA;
                    if (encontrou) {
                        DadosDoJogo = CalendarioSub8[FolhaDeJogo.NumJogo];
                        break;
                    } else {
                        encontrou = true;
                    }
                } else {
                    // Example: home id at index 2 and away id at index 5. Index 2 sets Casa and
                    // the flag; index 5 sets Fora, loads the game and breaks. When both ids are
                    // equal, the two checks hit in the same iteration.
                    if (ListaDeEquipasSub8[i].Id == FolhaDeJogo.EquipaIdCasa) {
                        Casa = ListaDeEquipasSub8[i];
                        if (encontrou) {
                            DadosDoJogo = CalendarioSub8[FolhaDeJogo.NumJogo];
                            break;
                        } else {
                            encontrou = true;
                        }
                    }
                }

                if (Seleccao) {
                    SeleccaoB.Competition_id = int.Parse(Competicoes.IdSub8);
                    Fora = SeleccaoB;
                    if (encontrou) {
                        DadosDoJogo = CalendarioSub8[FolhaDeJogo.NumJogo];
                        break;
                    } else {
                        encontrou = true;
                    }
                } else {
                    if (ListaDeEquipasSub8[i].Id == FolhaDeJogo.EquipaIdFora) {
                        Fora = ListaDeEquipasSub8[i];
                        if (encontrou) {
                            DadosDoJogo = CalendarioSub8[FolhaDeJogo.NumJogo];
                            break;
                        } else {
                            encontrou = true;
                        }
                    }
                }
            }
        } else if (Competicoes.EscalaoEscolhido == "sub-10") {
            // Same search as the sub-8 branch, run against the sub-10 team list, id and calendar.
            bool encontrou;
            encontrou = false;
            for (int i = 0; i < ListaDeEquipasSub10.Length; i++) {
                if (Seleccao) {
                    SeleccaoA.Competition_id = int.Parse(Competicoes.IdSub10);
                    Casa = SeleccaoA;
                    if (encontrou) {
                        DadosDoJogo = CalendarioSub10[FolhaDeJogo.NumJogo];
                        break;
                    } else {
                        encontrou = true;
                    }
                } else {
                    if (ListaDeEquipasSub10[i].Id == FolhaDeJogo.EquipaIdCasa) {
                        Casa = ListaDeEquipasSub10[i];
                        if (encontrou) {
                            DadosDoJogo = CalendarioSub10[FolhaDeJogo.NumJogo];
                            break;
                        } else {
                            encontrou = true;
                        }
                    }
                }

                if (Seleccao) {
                    SeleccaoB.Competition_id = int.Parse(Competicoes.IdSub10);
                    Fora = SeleccaoB;
                    if (encontrou) {
                        DadosDoJogo = CalendarioSub10[FolhaDeJogo.NumJogo];
                        break;
                    } else {
                        encontrou = true;
                    }
                } else {
                    if (ListaDeEquipasSub10[i].Id == FolhaDeJogo.EquipaIdFora) {
                        Fora = ListaDeEquipasSub10[i];
                        if (encontrou) {
                            DadosDoJogo = CalendarioSub10[FolhaDeJogo.NumJogo];
                            break;
                        } else {
                            encontrou = true;
                        }
                    }
                }
            }
        } else {
            // Same search again, using the sub-12 team list, id and calendar.
            bool encontrou;
            encontrou = false;
            for (int i = 0; i < ListaDeEquipasSub12.Length; i++) {
                if (Seleccao) {
                    SeleccaoA.Competition_id = int.Parse(Competicoes.IdSub12);
                    Casa = SeleccaoA;
                    if (encontrou) {
                        DadosDoJogo = CalendarioSub12[FolhaDeJogo.NumJogo];
                        break;
                    } else {
                        encontrou = true;
                    }
                } else {
                    if (ListaDeEquipasSub12[i].Id == FolhaDeJogo.EquipaIdCasa) {
                        Casa = ListaDeEquipasSub12[i];
                        if (encontrou) {
                            DadosDoJogo = CalendarioSub12[FolhaDeJogo.NumJogo];
                            break;
                        } else {
                            encontrou = true;
                        }
                    }
                }

                if (Seleccao) {
                    SeleccaoB.Competition_id = int.Parse(Competicoes.IdSub12);
                    Fora = SeleccaoB;
                    if (encontrou) {
                        DadosDoJogo = CalendarioSub12[FolhaDeJogo.NumJogo];
                        break;
                    } else {
                        encontrou = true;
                    }
                } else {
                    if (ListaDeEquipasSub12[i].Id == FolhaDeJogo.EquipaIdFora) {
                        Fora = ListaDeEquipasSub12[i];
                        if (encontrou) {
                            DadosDoJogo = CalendarioSub12[FolhaDeJogo.NumJogo];
                            break;
                        } else {
                            encontrou = true;
                        }
                    }
                }
            }
        }
        // Both sides' logos and names come straight from the objects picked above.
        FolhaDeJogo.Jogo.transform.Find("LugarCasa/Icon").GetComponent<Image>().sprite = Casa.Logotipo;
        FolhaDeJogo.Jogo.transform.Find("LugarFora/Icon").GetComponent<Image>().sprite = Fora.Logotipo;
        FolhaDeJogo.Jogo.transform.Find("LegendaCasa/Nome").GetComponent<Text>().text = Casa.Nome;
        FolhaDeJogo.Jogo.transform.Find("LegendaFora/Nome").GetComponent<Text>().text = Fora.Nome;
        // Rich text: the league name with underscores turned into spaces inside a colour tag, then
        // a line break, then the text VerificaTempo returns for the game's date and time.
        FolhaDeJogo.Jogo.transform.Find("Campo").GetComponent<Text>().text = "<color=#ABD037FF>" + DadosDoJogo.Liga.Replace("_", " ") + "</color> \n" + VerificaTempo(DadosDoJogo.Data_hora); 
        // The venue name goes on the first line at size 33 and the referee on the second.
        FolhaDeJogo.Jogo.transform.Find("Arbitro").GetComponent<Text>().text = "<size=33>" + DadosDoJogo.CampoName + "</size> \n" + DadosDoJogo.Arbitro;
        FolhaDeJogo.Jogo.transform.Find("LegendaCasa/Nome").GetComponent<Text>().text = Casa.Nome;
        // These two ids tie the sheet to the loaded game. CompetitionId is the filter
        // SetPlayersInRelatorio uses to pick players.
        FolhaDeJogo.CompetitionId = DadosDoJogo.CompetitionId;
        FolhaDeJogo.IdJogo = DadosDoJogo.JogoId;

        // In each known state, the button for that state gets the Adecorrer colour and loses its
        // collider. The other two buttons keep the normal colour and stay clickable. Any other
        // Estado string leaves the score, colours and colliders as they were.
        if (DadosDoJogo.Estado == "Acontecendo") {
            // A game in play shows the score on the Adecorrer background.
            FolhaDeJogo.Jogo.transform.Find("Resultado/Text").GetComponent<Text>().text = DadosDoJogo.GolosEquipa1 + " - " + DadosDoJogo.GolosEquipa2;
            FolhaDeJogo.Jogo.transform.Find("Resultado/Fundo").GetComponent<Image>().color = Cores.Adecorrer;

            FolhaDeJogo.LugarEstadoJogo.transform.Find("Agendado").GetComponent<BoxCollider2D>().enabled = true;
            FolhaDeJogo.LugarEstadoJogo.transform.Find("ComecarJogo").GetComponent<BoxCollider2D>().enabled = false;
            FolhaDeJogo.LugarEstadoJogo.transform.Find("TerminarJogo").GetComponent<BoxCollider2D>().enabled = true;

            FolhaDeJogo.LugarEstadoJogo.transform.Find("Agendado/Fundo").GetComponent<Image>().color = Cores.LetrasSelecionadas;
            FolhaDeJogo.LugarEstadoJogo.transform.Find("ComecarJogo/Fundo").GetComponent<Image>().color = Cores.Adecorrer;
            FolhaDeJogo.LugarEstadoJogo.transform.Find("TerminarJogo/Fundo").GetComponent<Image>().color = Cores.LetrasSelecionadas;
        } else if (DadosDoJogo.Estado == "Por Acontecer") {
            // Keeps only hours and minutes, so "18:30:00" becomes "18:30". A Hora with no colon
            // makes HoraFinal[1] throw IndexOutOfRangeException.
            string[] HoraFinal = DadosDoJogo.Hora.Split(':');
            FolhaDeJogo.Jogo.transform.Find("Resultado/Text").GetComponent<Text>().text = HoraFinal[0] + ":" + HoraFinal[1];
            FolhaDeJogo.Jogo.transform.Find("Resultado/Fundo").GetComponent<Image>().color = Cores.LetrasSelecionadas;

            FolhaDeJogo.LugarEstadoJogo.transform.Find("Agendado").GetComponent<BoxCollider2D>().enabled = false;
            FolhaDeJogo.LugarEstadoJogo.transform.Find("ComecarJogo").GetComponent<BoxCollider2D>().enabled = true;
            FolhaDeJogo.LugarEstadoJogo.transform.Find("TerminarJogo").GetComponent<BoxCollider2D>().enabled = true;

            FolhaDeJogo.LugarEstadoJogo.transform.Find("Agendado/Fundo").GetComponent<Image>().color = Cores.Adecorrer;
            FolhaDeJogo.LugarEstadoJogo.transform.Find("ComecarJogo/Fundo").GetComponent<Image>().color = Cores.LetrasSelecionadas;
            FolhaDeJogo.LugarEstadoJogo.transform.Find("TerminarJogo/Fundo").GetComponent<Image>().color = Cores.LetrasSelecionadas;
        } else if (DadosDoJogo.Estado == "Ja Aconteceu") {
            // A finished game shows the final score on the normal background.
            FolhaDeJogo.Jogo.transform.Find("Resultado/Text").GetComponent<Text>().text = DadosDoJogo.GolosEquipa1 + " - " + DadosDoJogo.GolosEquipa2;
            FolhaDeJogo.Jogo.transform.Find("Resultado/Fundo").GetComponent<Image>().color = Cores.LetrasSelecionadas;

            FolhaDeJogo.LugarEstadoJogo.transform.Find("Agendado").GetComponent<BoxCollider2D>().enabled = true;
            FolhaDeJogo.LugarEstadoJogo.transform.Find("ComecarJogo").GetComponent<BoxCollider2D>().enabled = true;
            FolhaDeJogo.LugarEstadoJogo.transform.Find("TerminarJogo").GetComponent<BoxCollider2D>().enabled = false;

            FolhaDeJogo.LugarEstadoJogo.transform.Find("Agendado/Fundo").GetComponent<Image>().color = Cores.LetrasSelecionadas;
            FolhaDeJogo.LugarEstadoJogo.transform.Find("ComecarJogo/Fundo").GetComponent<Image>().color = Cores.LetrasSelecionadas;
            FolhaDeJogo.LugarEstadoJogo.transform.Find("TerminarJogo/Fundo").GetComponent<Image>().color = Cores.Adecorrer;
        }
        // Non-admin users do not see the status buttons, so the containers above the home list
        // take their space. Compared with the admin values, the grandparent sits 59.7 higher (636
        // vs 576.3) and is 59.7 taller. The great-grandparent sits 59.7 lower (-167.2 vs -107.5)
        // and is 119.4 taller (1272 vs 1152.6).
        if (!Competicoes.Admin) {
            FolhaDeJogo.LugarJogadoresCasa.transform.parent.parent.GetComponent<RectTransform>().anchoredPosition = new Vector2(FolhaDeJogo.LugarJogadoresCasa.transform.parent.parent.GetComponent<RectTransform>().anchoredPosition.x, 636);
            FolhaDeJogo.LugarJogadoresCasa.transform.parent.parent.GetComponent<RectTransform>().sizeDelta = new Vector2(FolhaDeJogo.LugarJogadoresCasa.transform.parent.parent.GetComponent<RectTransform>().sizeDelta.x, 1371.6f);
            FolhaDeJogo.LugarJogadoresCasa.transform.parent.parent.parent.GetComponent<RectTransform>().anchoredPosition = new Vector2(FolhaDeJogo.LugarJogadoresCasa.transform.parent.parent.parent.GetComponent<RectTransform>().anchoredPosition.x, -167.2f);
            FolhaDeJogo.LugarJogadoresCasa.transform.parent.parent.parent.GetComponent<RectTransform>().sizeDelta = new Vector2(FolhaDeJogo.LugarJogadoresCasa.transform.parent.parent.parent.GetComponent<RectTransform>().sizeDelta.x, 1272f);
            FolhaDeJogo.LugarEstadoJogo.SetActive(false);
        } else {
            FolhaDeJogo.LugarJogadoresCasa.transform.parent.parent.GetComponent<RectTransform>().anchoredPosition = new Vector2(FolhaDeJogo.LugarJogadoresCasa.transform.parent.parent.GetComponent<RectTransform>().anchoredPosition.x, 576.3f);
            FolhaDeJogo.LugarJogadoresCasa.transform.parent.parent.GetComponent<RectTransform>().sizeDelta = new Vector2(FolhaDeJogo.LugarJogadoresCasa.transform.parent.parent.GetComponent<RectTransform>().sizeDelta.x, 1311.9f);
            FolhaDeJogo.LugarJogadoresCasa.transform.parent.parent.parent.GetComponent<RectTransform>().anchoredPosition = new Vector2(FolhaDeJogo.LugarJogadoresCasa.transform.parent.parent.parent.GetComponent<RectTransform>().anchoredPosition.x, -107.5f);
            FolhaDeJogo.LugarJogadoresCasa.transform.parent.parent.parent.GetComponent<RectTransform>().sizeDelta = new Vector2(FolhaDeJogo.LugarJogadoresCasa.transform.parent.parent.parent.GetComponent<RectTransform>().sizeDelta.x, 1152.6f);
            FolhaDeJogo.LugarEstadoJogo.SetActive(true);
        }
        
        SetPlayersInRelatorio();
    }

    /// <summary>
    /// Rebuilds both player columns from scratch for the current sheet. FolhaDeJogo.CompetitionId,
    /// EquipaIdCasa and EquipaIdFora must already be set, and SetRelatorio sets them before calling
    /// this method.
    /// </summary>
    public void SetPlayersInRelatorio() {

        // The lists, the old rows and the per-side goal tallies are reset first, so a sheet opened
        // after another one starts from zero.
        JogadoresCasa.Clear();
        JogadoresFora.Clear();
        DeleteJogadors();
        FolhaDeJogo.GolosMarcadosPorJogadoresCasa = 0;
        FolhaDeJogo.GolosMarcadosPorJogadoresFora = 0;

        // A player must match the sheet's competition and one of its two team ids. If the home and
        // away ids are equal, the same player lands in both lists.
        for (int i = 0; i < Jogador.Length; i++) {
            if (Jogador[i].Competition_id == FolhaDeJogo.CompetitionId) {
                if (Jogador[i].Team_id == FolhaDeJogo.EquipaIdCasa) {
                    JogadoresCasa.Add(Jogador[i]);
                }
                if (Jogador[i].Team_id == FolhaDeJogo.EquipaIdFora) {
                    JogadoresFora.Add(Jogador[i]);
                }
            }
        }

        JogadoresCasaObjectos = new List<GameObject>();

        // One more row than the longer squad, so each column ends with at least one filler row.
        // Example: 7 home and 5 away players give 8 rows. Ties use the away count, which is the
        // same number.
        int MaxPlayers = 0;
        if (JogadoresCasa.Count > JogadoresFora.Count) {
            MaxPlayers = JogadoresCasa.Count + 1;
        } else {
            MaxPlayers = JogadoresFora.Count + 1;
        }

        for (int i = 0; i < MaxPlayers; i++) {

            GameObject NewPlayerCasa;
            GameObject NewPlayerFora;
            // Real players fill the first rows. The first row past the squad gets JogadorFitacola
            // with the last flag true, and any later rows get it with that flag false. With 7 home
            // and 5 away, home rows 0 to 6 are players and row 7 is the flagged filler; away rows
            // 0 to 4 are players, row 5 is flagged, and rows 6 and 7 are plain fillers.
            if (i < JogadoresCasa.Count) {
                NewPlayerCasa = SetObjectoJogadores(JogadoresCasa[i], true, false, false);
            }else if(i == JogadoresCasa.Count){
                NewPlayerCasa = SetObjectoJogadores(JogadorFitacola, true, true, true);
            }else{
                NewPlayerCasa = SetObjectoJogadores(JogadorFitacola, true, true, false);
            }

            // SetParent with one argument keeps the row's world position. Rows are attached under
            // the column's Content child in creation order, and the check below relies on that
            // order when it reads the last child.
            NewPlayerCasa.transform.SetParent(FolhaDeJogo.LugarJogadoresCasa.transform.Find("Content"));
            JogadoresCasaObjectos.Add(NewPlayerCasa);

            // The away column follows the same three cases with the second flag false, so both
            // columns receive MaxPlayers rows.
            if (i < JogadoresFora.Count) {
                NewPlayerFora = SetObjectoJogadores(JogadoresFora[i], false, false, false);
            } else if (i == JogadoresFora.Count) {
                NewPlayerFora = SetObjectoJogadores(JogadorFitacola, false, true, true);
            } else {
                NewPlayerFora = SetObjectoJogadores(JogadorFitacola, false, true, false);
            }
            NewPlayerFora.transform.SetParent(FolhaDeJogo.LugarJogadoresFora.transform.Find("Content"));
            JogadoresForaObjectos.Add(NewPlayerFora);
        }
        // Compares the last child of each column's Content. When both show the name text
        // "-------------" and the user is not admin, both rows are hidden. The last row built for
        // the longer column is its flagged filler, because MaxPlayers is that column's count plus
        // one.
        if (FolhaDeJogo.LugarJogadoresCasa.transform.Find("Content").GetChild(FolhaDeJogo.LugarJogadoresCasa.transform.Find("Content").childCount - 1).Find("Nome").GetComponent<Text>().text == FolhaDeJogo.LugarJogadoresFora.transform.Find("Content").GetChild(FolhaDeJogo.LugarJogadoresFora.transform.Find("Content").childCount - 1).Find("Nome").GetComponent<Text>().text && FolhaDeJogo.LugarJogadoresCasa.transform.Find("Content").GetChild(FolhaDeJogo.LugarJogadoresCasa.transform.Find("Content").childCount - 1).Find("Nome").GetComponent<Text>().text == "-------------" && !Competicoes.Admin) {
            FolhaDeJogo.LugarJogadoresCasa.transform.Find("Content").GetChild(FolhaDeJogo.LugarJogadoresCasa.transform.Find("Content").childCount - 1).gameObject.SetActive(false);
            FolhaDeJogo.LugarJogadoresFora.transform.Find("Content").GetChild(FolhaDeJogo.LugarJogadoresFora.transform.Find("Content").childCount - 1).gameObject.SetActive(false);
        }
        // The loading overlay is hidden only once Fitacola.FitaColaContador is zero or below.
        // While the counter is positive, the overlay is left as it was.
        if (Fitacola.FitaColaContador <= 0) {
            ObjectosGerais.Loading.SetActive(false);
        }
    }
}
