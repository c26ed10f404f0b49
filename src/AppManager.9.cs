/*
 * Builds and clears the player rows of a match sheet, and sets the card display on a single
 * player's report panel. SetObjectoJogadores clones a home or away row template, fills in the
 * shirt number and name, then scans RelatorioDeJogo for this game and player to show goal and card
 * badges. Along the way it adds each player's goals to a running total per side on FolhaDeJogo. A
 * later call with Vazio and Autogolo set subtracts that total from the team score to fill an
 * own-goal row, so that row is only right if every player row of its side was built before it.
 * DeleteJogadors destroys the rows held in the two side lists, and the two
 * SetRelatorioDoJogadorDisciplina methods set the card icons and enable or dim the plus/minus
 * buttons.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;

public partial class AppManager : MonoBehaviour
{
    /// <summary>
    /// Returns a new, unparented clone of the home template when Casa is true and the away template
    /// otherwise; Casa also picks which side's goal total grows and which direction the card badge
    /// shifts. With Vazio false it builds a real player row from AuxJogador. With Vazio true
    /// AuxJogador is not read and the row is a dashed placeholder, or an own-goal row when Autogolo
    /// is also true.
    /// </summary>
    public GameObject SetObjectoJogadores(TheJogador AuxJogador, bool Casa = false, bool Vazio = false, bool Autogolo = false)
    {
        GameObject JogadorObject;
        if(Casa)
        {
            JogadorObject = Instantiate(FolhaDeJogo.JogadorCasa) as GameObject;
        }
        else
        {
            JogadorObject = Instantiate(FolhaDeJogo.JogadorFora) as GameObject;
        }
        
        // Both badges start hidden, so a player with no matching report entry shows neither. The
        // card branches below test whether Golos is active to choose the badge offset, so this
        // reset must come before the report loop.
        JogadorObject.transform.Find("Disciplina").gameObject.SetActive(false);
        JogadorObject.transform.Find("Golos").gameObject.SetActive(false);
        
        // The row's 2D collider, which lets it be hit-tested, is on only in admin mode; the
        // placeholder branches below turn it off again even for admins.
        if(Competicoes.Admin)
        {
            JogadorObject.GetComponent<BoxCollider2D>().enabled = true;
        }
        else
        {
            JogadorObject.GetComponent<BoxCollider2D>().enabled = false;
        }
        
        if (!Vazio)
        {
            // The object's name carries the player's Id as text.
            JogadorObject.name = AuxJogador.Id.ToString();

            // A shirt number of 0 is shown as "00" rather than "0".
            if (AuxJogador.NumeroCamisa == 0)
            {
                JogadorObject.transform.Find("Numero").GetComponent<Text>().text = "00";
            }
            else
            {   
                JogadorObject.transform.Find("Numero").GetComponent<Text>().text = AuxJogador.NumeroCamisa.ToString();
            }

            // The name is split on single spaces. With two or more parts only the first and last
            // are shown, each passed through GrandePrimeiroDepoisPequeno; for example, three parts
            // give the first plus the third. A one-word name is passed through whole.
            string[] AuxNome = AuxJogador.Nome.Split(' ');
            if(AuxNome.Length > 1)
            {
                JogadorObject.transform.Find("Nome").GetComponent<Text>().text = GrandePrimeiroDepoisPequeno(AuxNome[0]) + " " + GrandePrimeiroDepoisPequeno(AuxNome[AuxNome.Length - 1]);
            }
            else
            {
                JogadorObject.transform.Find("Nome").GetComponent<Text>().text = GrandePrimeiroDepoisPequeno(AuxJogador.Nome);
            }
            
            // Every report entry is checked, and the loop has no break. If several entries match
            // both this game and this player, each one is applied: the goal text ends up showing
            // the last match's count, while the side total adds them all.
            for(int i = 0; i < RelatorioDeJogo.Length; i++)
            {
                if(FolhaDeJogo.IdJogo == RelatorioDeJogo[i].IdJogo && AuxJogador.Id == RelatorioDeJogo[i].IdJogador)
                {
                    // Only a positive goal count shows the badge and feeds the side total that the
                    // own-goal row later subtracts from the team score.
                    if(RelatorioDeJogo[i].Golos > 0)
                    {
                        JogadorObject.transform.Find("Golos").gameObject.SetActive(true);
                        JogadorObject.transform.Find("Golos/Text").GetComponent<Text>().text = RelatorioDeJogo[i].Golos.ToString();
                        if(Casa)
                        {
                            FolhaDeJogo.GolosMarcadosPorJogadoresCasa += RelatorioDeJogo[i].Golos;
                        }
                        else
                        {
                            FolhaDeJogo.GolosMarcadosPorJogadoresFora += RelatorioDeJogo[i].Golos;
                        }
                    }

                    // "-" means no card. The four codes handled below set the three icon slots
                    // under Disciplina. Any other code makes the container visible but leaves its
                    // children as the template had them.
                    if(RelatorioDeJogo[i].Disciplina != "-")
                    {
                        JogadorObject.transform.Find("Disciplina").gameObject.SetActive(true);
                        if(RelatorioDeJogo[i].Disciplina == "A")
                        {
                            // The shift is added to the template's current position, and this
                            // clone is fresh, so it moves once per matching entry. When there is
                            // no goal badge, the card badge moves toward the goal slot by 140 for
                            // one-icon codes ("A", "V") and 120 for multi-icon ones: left for home
                            // and right for away. For example, a template x of 200 becomes 60 for
                            // a home "A".
                            if(!JogadorObject.transform.Find("Golos").gameObject.activeSelf)
                            {
                                if(Casa)
                                {
                                    JogadorObject.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition = new Vector2(JogadorObject.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition.x - 140, JogadorObject.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition.y);
                                }
                                else
                                {
                                    JogadorObject.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition = new Vector2(JogadorObject.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition.x + 140, JogadorObject.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition.y);
                                }
                            }
                            // "A" shows only the middle slot, coloured yellow. Each child's name
                            // records what its slot holds ("A", "V" or "-" when unused), the same
                            // scheme the report-panel methods below write.
                            JogadorObject.transform.Find("Disciplina").GetChild(0).gameObject.SetActive(false);
                            JogadorObject.transform.Find("Disciplina").GetChild(1).gameObject.SetActive(true);
                            JogadorObject.transform.Find("Disciplina").GetChild(2).gameObject.SetActive(false);
                            JogadorObject.transform.Find("Disciplina").GetChild(0).GetComponent<Image>().color = Cores.Amarelo;
                            JogadorObject.transform.Find("Disciplina").GetChild(1).GetComponent<Image>().color = Cores.Amarelo;
                            JogadorObject.transform.Find("Disciplina").GetChild(2).GetComponent<Image>().color = Cores.Amarelo;
                            JogadorObject.transform.Find("Disciplina").GetChild(0).name = "-";
                            JogadorObject.transform.Find("Disciplina").GetChild(1).name = "A";
                            JogadorObject.transform.Find("Disciplina").GetChild(2).name = "-";
                        }
                        else if(RelatorioDeJogo[i].Disciplina == "AA")
                        {
                            // Same offset rule as above, but 120 instead of 140 because this badge
                            // shows several icons.
                            if(!JogadorObject.transform.Find("Golos").gameObject.activeSelf)
                            {
                                if(Casa)
                                {
                                    JogadorObject.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition = new Vector2(JogadorObject.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition.x - 120, JogadorObject.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition.y);
                                }
                                else
                                {
                                    JogadorObject.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition = new Vector2(JogadorObject.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition.x + 120, JogadorObject.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition.y);
                                }
                            }
                            // "AA" shows all three slots: yellow, yellow, then red.
                            JogadorObject.transform.Find("Disciplina").GetChild(0).gameObject.SetActive(true);
                            JogadorObject.transform.Find("Disciplina").GetChild(1).gameObject.SetActive(true);
                            JogadorObject.transform.Find("Disciplina").GetChild(2).gameObject.SetActive(true);
                            JogadorObject.transform.Find("Disciplina").GetChild(0).GetComponent<Image>().color = Cores.Amarelo;
                            JogadorObject.transform.Find("Disciplina").GetChild(1).GetComponent<Image>().color = Cores.Amarelo;
                            JogadorObject.transform.Find("Disciplina").GetChild(2).GetComponent<Image>().color = Cores.Vermelho;
                            JogadorObject.transform.Find("Disciplina").GetChild(0).name = "A";
                            JogadorObject.transform.Find("Disciplina").GetChild(1).name = "A";
                            JogadorObject.transform.Find("Disciplina").GetChild(2).name = "V";
                        }
                        else if(RelatorioDeJogo[i].Disciplina == "AV")
                        {
                            // Same 120 offset as the "AA" case.
                            if(!JogadorObject.transform.Find("Golos").gameObject.activeSelf)
                            {
                                if(Casa)
                                {
                                    JogadorObject.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition = new Vector2(JogadorObject.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition.x - 120, JogadorObject.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition.y);
                                }
                                else
                                {
                                    JogadorObject.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition = new Vector2(JogadorObject.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition.x + 120, JogadorObject.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition.y);
                                }
                            }
                            // "AV" shows two slots, yellow then red, and hides the third slot.
                            JogadorObject.transform.Find("Disciplina").GetChild(0).gameObject.SetActive(true);
                            JogadorObject.transform.Find("Disciplina").GetChild(1).gameObject.SetActive(true);
                            JogadorObject.transform.Find("Disciplina").GetChild(2).gameObject.SetActive(false);
                            JogadorObject.transform.Find("Disciplina").GetChild(0).GetComponent<Image>().color = Cores.Amarelo;
                            JogadorObject.transform.Find("Disciplina").GetChild(1).GetComponent<Image>().color = Cores.Vermelho;
                            JogadorObject.transform.Find("Disciplina").GetChild(2).GetComponent<Image>().color = Cores.Amarelo;
                            JogadorObject.transform.Find("Disciplina").GetChild(0).name = "A";
                            JogadorObject.transform.Find("Disciplina").GetChild(1).name = "V";
                            JogadorObject.transform.Find("Disciplina").GetChild(2).name = "-";
                        }
                        else if(RelatorioDeJogo[i].Disciplina == "V")
                        {
                            // A single-icon code, so the offset is 140 as in the "A" case.
                            if(!JogadorObject.transform.Find("Golos").gameObject.activeSelf)
                            {
                                if(Casa)
                                {
                                    JogadorObject.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition = new Vector2(JogadorObject.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition.x - 140, JogadorObject.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition.y);
                                }
                                else
                                {
                                    JogadorObject.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition = new Vector2(JogadorObject.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition.x + 140, JogadorObject.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition.y);
                                }
                            }
                            // "V" shows only the middle slot, coloured red, mirroring the "A"
                            // layout.
                            JogadorObject.transform.Find("Disciplina").GetChild(0).gameObject.SetActive(false);
                            JogadorObject.transform.Find("Disciplina").GetChild(1).gameObject.SetActive(true);
                            JogadorObject.transform.Find("Disciplina").GetChild(2).gameObject.SetActive(false);

                            JogadorObject.transform.Find("Disciplina").GetChild(0).GetComponent<Image>().color = Cores.Amarelo;
                            JogadorObject.transform.Find("Disciplina").GetChild(1).GetComponent<Image>().color = Cores.Vermelho;
                            JogadorObject.transform.Find("Disciplina").GetChild(2).GetComponent<Image>().color = Cores.Amarelo;
                            JogadorObject.transform.Find("Disciplina").GetChild(0).name = "-";
                            JogadorObject.transform.Find("Disciplina").GetChild(1).name = "V";
                            JogadorObject.transform.Find("Disciplina").GetChild(2).name = "-";
                        }
                    }
                    else
                    {
                        // With no card, the badge is hidden again and all three slot names are
                        // reset to "-".
                        JogadorObject.transform.Find("Disciplina").gameObject.SetActive(false);
                        JogadorObject.transform.Find("Disciplina").GetChild(0).name = "-";
                        JogadorObject.transform.Find("Disciplina").GetChild(1).name = "-";
                        JogadorObject.transform.Find("Disciplina").GetChild(2).name = "-";
                    }
                    
                }
            }
        }
        else
        {
            // A plain empty row has no number, a dashed name, its collider off whatever the admin
            // mode, and the name "Nada".
            if(!Autogolo)
            {
                JogadorObject.transform.Find("Numero").GetComponent<Text>().text = string.Empty;
                JogadorObject.transform.Find("Nome").GetComponent<Text>().text = "-------------";
                JogadorObject.GetComponent<BoxCollider2D>().enabled = false;
                JogadorObject.name = "Nada";
            }
            else
            {
                JogadorObject.transform.Find("Numero").GetComponent<Text>().text = string.Empty;
                JogadorObject.name = "Autogolo";

                // The home own-goal row appears when the home players' summed goals differ from
                // GolosEquipa1, when the home team name lowercased contains "selecção a" or
                // "selecção b", or in admin mode. Its count is the score minus that sum: for a
                // score of "3" with players totalling 2 it shows "1". In admin mode equal values
                // show "0", and players totalling 4 against "3" give "-1". int.Parse throws if the
                // score text is not an integer.
                if(Casa)
                {   
                    if((FolhaDeJogo.GolosMarcadosPorJogadoresCasa != int.Parse(DadosDoJogo.GolosEquipa1) || DadosDoJogo.NameEquipa1.ToLower().Contains("selecção a") || DadosDoJogo.NameEquipa1.ToLower().Contains("selecção b")) || Competicoes.Admin)
                    {
                        // The home own-goal row takes its label from the away legend's name on the
                        // match object.
                        JogadorObject.transform.Find("Nome").GetComponent<Text>().text = FolhaDeJogo.Jogo.transform.Find("LegendaFora/Nome").GetComponent<Text>().text;
                        JogadorObject.transform.Find("Golos").gameObject.SetActive(true);
                        JogadorObject.transform.Find("Golos/Text").GetComponent<Text>().text = (int.Parse(DadosDoJogo.GolosEquipa1) - FolhaDeJogo.GolosMarcadosPorJogadoresCasa).ToString();
                        JogadorObject.transform.Find("Golos/Autogolo").gameObject.SetActive(true);
                    }
                    else
                    {
                        // When player goals already account for the whole score and none of the
                        // other conditions hold, the own-goal slot becomes the same dashed "Nada"
                        // placeholder as an empty row.
                        JogadorObject.transform.Find("Numero").GetComponent<Text>().text = string.Empty;
                        JogadorObject.transform.Find("Nome").GetComponent<Text>().text = "-------------";
                        JogadorObject.GetComponent<BoxCollider2D>().enabled = false;
                        JogadorObject.name = "Nada";
                    }
                }
                else
                {
                    // The away check compares against GolosEquipa2 and has no team-name exception;
                    // only a mismatch or admin mode shows the row.
                    if(FolhaDeJogo.GolosMarcadosPorJogadoresFora != int.Parse(DadosDoJogo.GolosEquipa2) || Competicoes.Admin)
                    {
                        // Mirroring the home case, the away own-goal row takes its label from the
                        // home legend, and its count is GolosEquipa2 minus the away player total.
                        JogadorObject.transform.Find("Nome").GetComponent<Text>().text = FolhaDeJogo.Jogo.transform.Find("LegendaCasa/Nome").GetComponent<Text>().text;
                        JogadorObject.transform.Find("Golos").gameObject.SetActive(true);
                        JogadorObject.transform.Find("Golos/Text").GetComponent<Text>().text = (int.Parse(DadosDoJogo.GolosEquipa2) - FolhaDeJogo.GolosMarcadosPorJogadoresFora).ToString();
                        JogadorObject.transform.Find("Golos/Autogolo").gameObject.SetActive(true);
                    }
                    else
                    {
                        // Placeholder for an away own-goal slot that has nothing to show.
                        JogadorObject.transform.Find("Numero").GetComponent<Text>().text = string.Empty;
                        JogadorObject.transform.Find("Nome").GetComponent<Text>().text = "-------------";
                        JogadorObject.GetComponent<BoxCollider2D>().enabled = false;
                        JogadorObject.name = "Nada";
                    }
                }
            }
            
        }

        return JogadorObject;
    }
    
    /// <summary>
    /// Destroys every row object held in both side lists and leaves both lists empty; a null list
    /// is skipped, then replaced.
    /// </summary>
    public void DeleteJogadors()
    {
        if (JogadoresCasaObjectos != null)
        {
            for(int i = 0;  i< JogadoresCasaObjectos.Count; i++)
            {
                DestroyObject(JogadoresCasaObjectos[i]);
            }
            JogadoresCasaObjectos.Clear();
        }
        if (JogadoresForaObjectos != null)
        {
            for (int i = 0; i < JogadoresForaObjectos.Count; i++)
            {
                DestroyObject(JogadoresForaObjectos[i]);
            }
            JogadoresForaObjectos.Clear();
        }

        // New lists are assigned even after Clear, so both fields are non-null afterwards. Any
        // other reference to the old list objects keeps the cleared lists rather than these.
        JogadoresCasaObjectos = new List<GameObject>();
        JogadoresForaObjectos = new List<GameObject>();
    }

    
    /// <summary>
    /// Sets the player report panel to a single yellow card, using the same slot layout and names
    /// as the "A" row case. It enables and highlights both yellow buttons. For reds it allows only
    /// adding, disabling and dimming the minus.
    /// </summary>
    public void SetRelatorioDoJogadorDisciplinaAmarelo()
    {
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").gameObject.SetActive(true);
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(0).gameObject.SetActive(false);
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(1).gameObject.SetActive(true);
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(2).gameObject.SetActive(false);
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(0).GetComponent<Image>().color = Cores.Amarelo;
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(1).GetComponent<Image>().color = Cores.Amarelo;
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(2).GetComponent<Image>().color = Cores.Amarelo;
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(0).name = "-";
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(1).name = "A";
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(2).name = "-";

        // Plus/minus availability is tied to the card now shown, using the colliders for input and
        // the icon colours for the visual state.
        RelatorioDeJogoJogador.Amarelos.transform.Find("Mais").GetComponent<BoxCollider2D>().enabled = true;
        RelatorioDeJogoJogador.Amarelos.transform.Find("Mais/anim/Icon").GetComponent<Image>().color = Cores.LetrasSelecionadas;
        RelatorioDeJogoJogador.Amarelos.transform.Find("Menos").GetComponent<BoxCollider2D>().enabled = true;
        RelatorioDeJogoJogador.Amarelos.transform.Find("Menos/anim/Icon").GetComponent<Image>().color = Cores.LetrasSelecionadas;

        RelatorioDeJogoJogador.Vermelhos.transform.Find("Mais").GetComponent<BoxCollider2D>().enabled = true;
        RelatorioDeJogoJogador.Vermelhos.transform.Find("Mais/anim/Icon").GetComponent<Image>().color = Cores.LetrasSelecionadas;
        RelatorioDeJogoJogador.Vermelhos.transform.Find("Menos").GetComponent<BoxCollider2D>().enabled = false;
        RelatorioDeJogoJogador.Vermelhos.transform.Find("Menos/anim/Icon").GetComponent<Image>().color = Cores.LetrasNaoSelecionadas;

        // Unlike the row badges, which shift by a relative offset, the x here is absolute. It is
        // -90.5 without a goal badge and 50.1 with one, so repeated calls do not drift.
        if(!RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Golos").gameObject.activeSelf)
        {
            RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition = new Vector2(-90.5f, RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition.y);
        }
        else
        {
            RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition = new Vector2(50.1f, RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition.y);
        }
    }
    /// <summary>
    /// Sets the player report panel to a single red card in the middle slot, named "V". Yellows can
    /// only be added: their minus is disabled and dimmed. Reds can only be removed: their plus is
    /// disabled and their minus enabled.
    /// </summary>
    public void SetRelatorioDoJogadorDisciplinaVermelho()
    {
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").gameObject.SetActive(true);
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(0).gameObject.SetActive(false);
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(1).gameObject.SetActive(true);
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(2).gameObject.SetActive(false);
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(0).GetComponent<Image>().color = Cores.Amarelo;
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(1).GetComponent<Image>().color = Cores.Vermelho;
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(2).GetComponent<Image>().color = Cores.Amarelo;
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(0).name = "-";
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(1).name = "V";
        RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(2).name = "-";

        RelatorioDeJogoJogador.Amarelos.transform.Find("Mais").GetComponent<BoxCollider2D>().enabled = true;
        RelatorioDeJogoJogador.Amarelos.transform.Find("Mais/anim/Icon").GetComponent<Image>().color = Cores.LetrasSelecionadas;
        RelatorioDeJogoJogador.Amarelos.transform.Find("Menos").GetComponent<BoxCollider2D>().enabled = false;
        RelatorioDeJogoJogador.Amarelos.transform.Find("Menos/anim/Icon").GetComponent<Image>().color = Cores.LetrasNaoSelecionadas;

        RelatorioDeJogoJogador.Vermelhos.transform.Find("Mais").GetComponent<BoxCollider2D>().enabled = false;
        RelatorioDeJogoJogador.Vermelhos.transform.Find("Mais/anim/Icon").GetComponent<Image>().color = Cores.LetrasNaoSelecionadas;
        RelatorioDeJogoJogador.Vermelhos.transform.Find("Menos").GetComponent<BoxCollider2D>().enabled = true;
        RelatorioDeJogoJogador.Vermelhos.transform.Find("Menos/anim/Icon").GetComponent<Image>().color = Cores.LetrasSelecionadas;

        // Same absolute placement as the yellow case: x of -90.5 without a goal badge and 50.1
        // with one, keeping the existing y.
        if (!RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Golos").gameObject.activeSelf)
        {
            RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition = new Vector2(-90.5f, RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition.y);
        }
        else
        {
            RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition = new Vector2(50.1f, RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition.y);
        }
    }
}
