/*
 * Drives the knockout-bracket screen for each age level. The two tab methods restyle the tab strip
 * and store the chosen level in Competicoes.EscalaoEscolhido. They then call
 * CreateListeOfElimination, which reads that level to pick one of three match arrays. It resets
 * every bracket slot to seed placeholders, then overwrites the slots whose Liga label matches,
 * each through SetEliminatoriasObject, which fills names, logos and scores and colours the winner.
 * GetAllElimination stands apart: it packs the three competition ids and hands them to the
 * communication manager under a named callback.
 */
using UnityEngine;
using UnityEngine.UI;                               // Library for using the Image Component

public partial class AppManager : MonoBehaviour
{
    //--------------
    //Eliminatorias
    //--------------
    public void SetEliminatoriaSub10()
    {
        // The level bar takes the sub-10 colour, so the header matches the selected tab.
        ObjectosGerais.BarraDoEscalao.GetComponent<Image>().color = Cores.Sub10;

        // The selected tab's collider is turned off so tapping it again does nothing, while the
        // other two stay clickable; across these three lines exactly one tab is disabled.
        EliminatoriaMenus.Sub8Botao.GetComponent<BoxCollider2D>().enabled = true;
        EliminatoriaMenus.Sub10Botao.GetComponent<BoxCollider2D>().enabled = false;
        EliminatoriaMenus.Sub12Botao.GetComponent<BoxCollider2D>().enabled = true;

        // Only the selected tab's label takes the level colour; the other labels use the
        // unselected text colour.
        EliminatoriaMenus.Sub8Texto.GetComponent<Text>().color =  Cores.LetrasNaoSelecionadas; 
        EliminatoriaMenus.Sub10Texto.GetComponent<Text>().color = Cores.Sub10;
        EliminatoriaMenus.Sub12Texto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;

        // Bold marks the selected tab and regular the others, alongside the colour change above.
        EliminatoriaMenus.Sub8Texto.GetComponent<Text>().font = TipoDeLetra.Regular;
        EliminatoriaMenus.Sub10Texto.GetComponent<Text>().font = TipoDeLetra.Bold;
        EliminatoriaMenus.Sub12Texto.GetComponent<Text>().font = TipoDeLetra.Regular;

        // Only the selected tab shows its underline.
        EliminatoriaMenus.Sub8Linha.SetActive(false);
        EliminatoriaMenus.Sub10Linha.SetActive(true);
        EliminatoriaMenus.Sub12Linha.SetActive(false);

        // Must be set before CreateListeOfElimination runs at the end, because that method reads
        // this exact string to choose between the sub-8, sub-10 and sub-12 arrays.
        Competicoes.EscalaoEscolhido = "sub-10";
        // The quarter- and semi-final connector images are tinted with the level colour; no final
        // connector is tinted here.
        EliminatoriaMenus.ArvoreQuartosFinal1.GetComponent<Image>().color  = Cores.Sub10;
        EliminatoriaMenus.ArvoreQuartosFinal2.GetComponent<Image>().color  = Cores.Sub10;
        EliminatoriaMenus.ArvoreQuartosFinal3.GetComponent<Image>().color  = Cores.Sub10;
        EliminatoriaMenus.ArvoreQuartosFinal4.GetComponent<Image>().color  = Cores.Sub10;
        EliminatoriaMenus.ArvoreMeiasFinal1.GetComponent<Image>().color    = Cores.Sub10;
        EliminatoriaMenus.ArvoreMeiasFinal2.GetComponent<Image>().color    = Cores.Sub10;

        // Rebuilds the whole bracket from the sub-10 array now that the level string is set.
        CreateListeOfElimination();
    }

    /// <summary>
    /// Same steps as SetEliminatoriaSub10, with sub-12 as the selected tab and colour; the two
    /// methods must be kept in step when the tab strip changes.
    /// </summary>
    public void SetEliminatoriaSub12()
    {
        ObjectosGerais.BarraDoEscalao.GetComponent<Image>().color = Cores.Sub12;

        EliminatoriaMenus.Sub8Botao.GetComponent<BoxCollider2D>().enabled = true;
        EliminatoriaMenus.Sub10Botao.GetComponent<BoxCollider2D>().enabled = true;
        EliminatoriaMenus.Sub12Botao.GetComponent<BoxCollider2D>().enabled = false;

        EliminatoriaMenus.Sub8Texto.GetComponent<Text>().color =  Cores.LetrasNaoSelecionadas; 
        EliminatoriaMenus.Sub10Texto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;
        EliminatoriaMenus.Sub12Texto.GetComponent<Text>().color = Cores.Sub12;

        EliminatoriaMenus.Sub8Texto.GetComponent<Text>().font = TipoDeLetra.Regular;
        EliminatoriaMenus.Sub10Texto.GetComponent<Text>().font = TipoDeLetra.Regular;
        EliminatoriaMenus.Sub12Texto.GetComponent<Text>().font = TipoDeLetra.Bold;

        EliminatoriaMenus.Sub8Linha.SetActive(false);
        EliminatoriaMenus.Sub10Linha.SetActive(false);
        EliminatoriaMenus.Sub12Linha.SetActive(true);

        // CreateListeOfElimination never compares against "sub-12": any value other than "sub-8"
        // or "sub-10" selects the sub-12 array, and this value reaches it that way.
        Competicoes.EscalaoEscolhido = "sub-12";
        EliminatoriaMenus.ArvoreQuartosFinal1.GetComponent<Image>().color  = Cores.Sub12;
        EliminatoriaMenus.ArvoreQuartosFinal2.GetComponent<Image>().color  = Cores.Sub12;
        EliminatoriaMenus.ArvoreQuartosFinal3.GetComponent<Image>().color  = Cores.Sub12;
        EliminatoriaMenus.ArvoreQuartosFinal4.GetComponent<Image>().color  = Cores.Sub12;
        EliminatoriaMenus.ArvoreMeiasFinal1.GetComponent<Image>().color    = Cores.Sub12;
        EliminatoriaMenus.ArvoreMeiasFinal2.GetComponent<Image>().color    = Cores.Sub12;

        CreateListeOfElimination();
    }

    //--------------
    //Eliminatorias List
    //--------------
    public void GetAllElimination()
    {
        // Fills the request's three ids from the Competicoes level ids, in sub-8, sub-10, sub-12
        // order.
        TheCommunicationManager.Get_Elimination_Table_fields.competition_id1   = Competicoes.IdSub8;
        TheCommunicationManager.Get_Elimination_Table_fields.competition_id2    = Competicoes.IdSub10;
        TheCommunicationManager.Get_Elimination_Table_fields.competition_id3   = Competicoes.IdSub12;
        
        // Built from the fields just set, keeping the same sub-8, sub-10, sub-12 order.
        FormFields = new string[] 
        {
            TheCommunicationManager.Get_Elimination_Table_fields.competition_id1,
            TheCommunicationManager.Get_Elimination_Table_fields.competition_id2,
            TheCommunicationManager.Get_Elimination_Table_fields.competition_id3
        };
        // The endpoint and callback are named by string, so they must match names the
        // communication manager handles; nothing is returned here, and any result arrives through
        // that callback.
        TheCommunicationManager.IEnumerator_CALL(FormFields, "Get_Elimination_Table","Get_Elimination_Table_CallBack");
    }

    /// <summary>
    /// Redraws all seven bracket slots for the current level in two passes: every slot is first
    /// reset to seed placeholders, then overwritten wherever the chosen array holds a record for
    /// it. Slots with no matching record keep their placeholder, so an empty array shows the bare
    /// draw.
    /// </summary>
    public void CreateListeOfElimination()
    {
        // Decide qual eliminatoria mostrar
        if(Competicoes.EscalaoEscolhido == "sub-8")
        {
            Temp_Eliminatoria = EliminatoriaSub8;
        }
        else if(Competicoes.EscalaoEscolhido == "sub-10")
        {
            Temp_Eliminatoria = EliminatoriaSub10;
        }
        else
        {
            // Any other value, including an unset one, falls through to the sub-12 array.
            Temp_Eliminatoria = EliminatoriaSub12;
        }

        //Reset Eliminatorias
        if(Competicoes.EscalaoEscolhido != "sub-8")
        {
            // Levels other than sub-8 seed from four groups, A to D, crossing each group's first
            // with the second of the paired group: 1º A meets 2º B, and 2º A meets 1º B.
            EliminatoriaMenus.QuartosFinal1 = SetEliminatoriasObject(EliminatoriaMenus.QuartosFinal1, "1º A", "2º B", EliminatoriaMenus.LogoDaCompeticao, EliminatoriaMenus.LogoDaCompeticao, "-", "-", false);
            EliminatoriaMenus.QuartosFinal2 = SetEliminatoriasObject(EliminatoriaMenus.QuartosFinal2, "2º A", "1º B", EliminatoriaMenus.LogoDaCompeticao, EliminatoriaMenus.LogoDaCompeticao, "-", "-", false);
            EliminatoriaMenus.QuartosFinal3 = SetEliminatoriasObject(EliminatoriaMenus.QuartosFinal3, "1º C", "2º D", EliminatoriaMenus.LogoDaCompeticao, EliminatoriaMenus.LogoDaCompeticao, "-", "-", false);
            EliminatoriaMenus.QuartosFinal4 = SetEliminatoriasObject(EliminatoriaMenus.QuartosFinal4, "2º C", "1º D", EliminatoriaMenus.LogoDaCompeticao, EliminatoriaMenus.LogoDaCompeticao, "-", "-", false);
        }
        else
        {
            // Sub-8 seeds from two groups only, taking the top four of each: first of A against
            // fourth of B, second of A against third of B, and so on.
            EliminatoriaMenus.QuartosFinal1 = SetEliminatoriasObject(EliminatoriaMenus.QuartosFinal1, "1º A", "4º B", EliminatoriaMenus.LogoDaCompeticao, EliminatoriaMenus.LogoDaCompeticao, "-", "-", false);
            EliminatoriaMenus.QuartosFinal2 = SetEliminatoriasObject(EliminatoriaMenus.QuartosFinal2, "2º A", "3º B", EliminatoriaMenus.LogoDaCompeticao, EliminatoriaMenus.LogoDaCompeticao, "-", "-", false);
            EliminatoriaMenus.QuartosFinal3 = SetEliminatoriasObject(EliminatoriaMenus.QuartosFinal3, "3º A", "2º B", EliminatoriaMenus.LogoDaCompeticao, EliminatoriaMenus.LogoDaCompeticao, "-", "-", false);
            EliminatoriaMenus.QuartosFinal4 = SetEliminatoriasObject(EliminatoriaMenus.QuartosFinal4, "4º A", "1º B", EliminatoriaMenus.LogoDaCompeticao, EliminatoriaMenus.LogoDaCompeticao, "-", "-", false);
        }
        // The "-" scores fail int.TryParse, so every reset slot, this one included, is drawn as
        // unplayed with both icons white.
        EliminatoriaMenus.MeiasFinal1   = SetEliminatoriasObject(EliminatoriaMenus.MeiasFinal1, "V1Q", "V2Q", EliminatoriaMenus.LogoDaCompeticao, EliminatoriaMenus.LogoDaCompeticao, "-", "-", false);
        EliminatoriaMenus.MeiasFinal2   = SetEliminatoriasObject(EliminatoriaMenus.MeiasFinal2, "V3Q", "V4Q", EliminatoriaMenus.LogoDaCompeticao, EliminatoriaMenus.LogoDaCompeticao, "-", "-", false);
        // The final is the only slot passed Final = true and the alternate competition logo. With
        // "-" scores its reset also puts the champion panel into the no-winner layout, so a level
        // without a final record never shows the champion from the previous tab.
        EliminatoriaMenus.Final         = SetEliminatoriasObject(EliminatoriaMenus.Final, "V1MF", "V2MF", EliminatoriaMenus.LogoDaCompeticaoRedundo, EliminatoriaMenus.LogoDaCompeticaoRedundo, "-", "-", true);

        // Preenche as eliminatorias
        for (int i = 0; i < Temp_Eliminatoria.Length; i++)
        {   
            // Records are matched by exact Liga label, and a record with any other label is
            // ignored. If two records share a label, the later one is written last and is what
            // shows.
            if(Temp_Eliminatoria[i].Liga == "Quartos_Final_1")
            {
                EliminatoriaMenus.QuartosFinal1 = SetEliminatoriasObject(EliminatoriaMenus.QuartosFinal1, Temp_Eliminatoria[i].NameEquipa1, Temp_Eliminatoria[i].NameEquipa2, Temp_Eliminatoria[i].LogoEquipa1, Temp_Eliminatoria[i].LogoEquipa2, Temp_Eliminatoria[i].GolosEquipa1, Temp_Eliminatoria[i].GolosEquipa2, false);
            }
            else if(Temp_Eliminatoria[i].Liga == "Quartos_Final_2")
            {
                EliminatoriaMenus.QuartosFinal2 = SetEliminatoriasObject(EliminatoriaMenus.QuartosFinal2, Temp_Eliminatoria[i].NameEquipa1, Temp_Eliminatoria[i].NameEquipa2, Temp_Eliminatoria[i].LogoEquipa1, Temp_Eliminatoria[i].LogoEquipa2, Temp_Eliminatoria[i].GolosEquipa1, Temp_Eliminatoria[i].GolosEquipa2, false);
            }
            else if(Temp_Eliminatoria[i].Liga == "Quartos_Final_3")
            {
                EliminatoriaMenus.QuartosFinal3 = SetEliminatoriasObject(EliminatoriaMenus.QuartosFinal3, Temp_Eliminatoria[i].NameEquipa1, Temp_Eliminatoria[i].NameEquipa2, Temp_Eliminatoria[i].LogoEquipa1, Temp_Eliminatoria[i].LogoEquipa2, Temp_Eliminatoria[i].GolosEquipa1, Temp_Eliminatoria[i].GolosEquipa2, false);
            }
            else if(Temp_Eliminatoria[i].Liga == "Quartos_Final_4")
            {
                EliminatoriaMenus.QuartosFinal4 = SetEliminatoriasObject(EliminatoriaMenus.QuartosFinal4, Temp_Eliminatoria[i].NameEquipa1, Temp_Eliminatoria[i].NameEquipa2, Temp_Eliminatoria[i].LogoEquipa1, Temp_Eliminatoria[i].LogoEquipa2, Temp_Eliminatoria[i].GolosEquipa1, Temp_Eliminatoria[i].GolosEquipa2, false);
            }
            else if(Temp_Eliminatoria[i].Liga == "Semi_Final_1")
            {
                EliminatoriaMenus.MeiasFinal1 = SetEliminatoriasObject(EliminatoriaMenus.MeiasFinal1, Temp_Eliminatoria[i].NameEquipa1, Temp_Eliminatoria[i].NameEquipa2, Temp_Eliminatoria[i].LogoEquipa1, Temp_Eliminatoria[i].LogoEquipa2, Temp_Eliminatoria[i].GolosEquipa1, Temp_Eliminatoria[i].GolosEquipa2, false);
            }
            else if(Temp_Eliminatoria[i].Liga == "Semi_Final_2")
            {
                EliminatoriaMenus.MeiasFinal2 = SetEliminatoriasObject(EliminatoriaMenus.MeiasFinal2, Temp_Eliminatoria[i].NameEquipa1, Temp_Eliminatoria[i].NameEquipa2, Temp_Eliminatoria[i].LogoEquipa1, Temp_Eliminatoria[i].LogoEquipa2, Temp_Eliminatoria[i].GolosEquipa1, Temp_Eliminatoria[i].GolosEquipa2, false);
            }
            else if(Temp_Eliminatoria[i].Liga == "Final")
            {
                // Passing true here lets a decided final fill the champion panel.
                EliminatoriaMenus.Final = SetEliminatoriasObject(EliminatoriaMenus.Final, Temp_Eliminatoria[i].NameEquipa1, Temp_Eliminatoria[i].NameEquipa2, Temp_Eliminatoria[i].LogoEquipa1, Temp_Eliminatoria[i].LogoEquipa2, Temp_Eliminatoria[i].GolosEquipa1, Temp_Eliminatoria[i].GolosEquipa2, true);
            }
        }

        //Centra a tabela
        EliminatoriaMenus.QuartosFinal1.transform.parent.parent.GetComponent<RectTransform>().anchoredPosition = new Vector2(-474.920f,EliminatoriaMenus.QuartosFinal1.transform.parent.parent.GetComponent<RectTransform>().anchoredPosition.y);
        
    }

    /// <summary>
    /// Writes one match into a slot found by child names. Casa and Fora each need Text, Icon and
    /// Resultado/Text children, except the slot named FinalV1, which has a single Resultado/Text at
    /// its root; Transform.Find returns null for a missing child, so a slot built differently
    /// throws. Returns the same object it was given.
    /// </summary>
    public GameObject SetEliminatoriasObject(GameObject _Eliminatoria, string NomeCasa, string NomeFora, Sprite EquipaCasa, Sprite EquipaFora, string ResultadoCasa, string ResultadoFora, bool Final)
    {
        // Both start at 0 and stay 0 when parsing fails, which the winner comparison at the end
        // relies on.
        int TryCasa = 0;
        int TryFora = 0;

        _Eliminatoria.transform.Find("Casa").Find("Text").GetComponent<Text>().text = NomeCasa;
        _Eliminatoria.transform.Find("Fora").Find("Text").GetComponent<Text>().text = NomeFora;
        
        _Eliminatoria.transform.Find("Casa").Find("Icon").GetComponent<Image>().sprite = EquipaCasa;
        _Eliminatoria.transform.Find("Fora").Find("Icon").GetComponent<Image>().sprite = EquipaFora;

        // The slot named FinalV1 shows one combined score, so "3" and "1" become "3-1". The raw
        // text is written here first and then settled by the parse checks below.
        if(_Eliminatoria.name != "FinalV1")
        {
            _Eliminatoria.transform.Find("Casa").Find("Resultado").Find("Text").GetComponent<Text>().text = ResultadoCasa;
            _Eliminatoria.transform.Find("Fora").Find("Resultado").Find("Text").GetComponent<Text>().text = ResultadoFora;
        }
        else
        {
            _Eliminatoria.transform.Find("Resultado").Find("Text").GetComponent<Text>().text =  ResultadoCasa + "-"+ ResultadoFora;
        }


        // Both scores must parse as integers to count as played. For example, "2" and "1" keep
        // their text, while "-" and "-" are replaced by dash placeholders.
        if(int.TryParse(ResultadoCasa, out TryCasa))
        {
            if(int.TryParse(ResultadoFora, out TryFora))
            {
                // Mostrar valores
                if(_Eliminatoria.name != "FinalV1")
                {
                    _Eliminatoria.transform.Find("Casa").Find("Resultado").Find("Text").GetComponent<Text>().text = ResultadoCasa;
                    _Eliminatoria.transform.Find("Fora").Find("Resultado").Find("Text").GetComponent<Text>().text = ResultadoFora;
                }
                else
                {
                    _Eliminatoria.transform.Find("Resultado").Find("Text").GetComponent<Text>().text =  ResultadoCasa + "-"+ ResultadoFora;
                }
            }
            else
            {
                // A numeric home score with a non-numeric away score counts as unplayed, like
                // two non-numeric scores below, in the layout this slot has.
                TryCasa = 0;
                if(_Eliminatoria.name != "FinalV1")
                {
                _Eliminatoria.transform.Find("Casa").Find("Resultado").Find("Text").GetComponent<Text>().text = "-";
            _Eliminatoria.transform.Find("Fora").Find("Resultado").Find("Text").GetComponent<Text>().text = "-";

            _Eliminatoria.transform.Find("Casa").Find("Icon").GetComponent<Image>().color = Cores.Branco;
            _Eliminatoria.transform.Find("Fora").Find("Icon").GetComponent<Image>().color = Cores.Branco;
                }
                else
                {
                    // The FinalV1 slot gets one spaced dash instead of the two per-side
                    // placeholders.
                    _Eliminatoria.transform.Find("Resultado").Find("Text").GetComponent<Text>().text = "  -  ";
                }
            }
        }
        else
        {
            // Reached whenever the home score does not parse, whatever the away score is; TryFora
            // was never parsed here, so both counts stay 0.
            if(_Eliminatoria.name != "FinalV1")
            {
                _Eliminatoria.transform.Find("Casa").Find("Resultado").Find("Text").GetComponent<Text>().text = "-";
            _Eliminatoria.transform.Find("Fora").Find("Resultado").Find("Text").GetComponent<Text>().text = "-";

            _Eliminatoria.transform.Find("Casa").Find("Icon").GetComponent<Image>().color = Cores.Branco;
            _Eliminatoria.transform.Find("Fora").Find("Icon").GetComponent<Image>().color = Cores.Branco;
            }
            else
            {
                _Eliminatoria.transform.Find("Resultado").Find("Text").GetComponent<Text>().text = "  -  ";
            }
        }

        // When either score fails to parse, both count as 0 (a failed TryParse leaves 0, and a
        // parsed home score beside a failed away score is set back to 0 above), so an unplayed or
        // partly filled match always lands in the equal-score branch below.
        if(TryCasa > TryFora)
        {
            // Home wins: "3" against "1" gives 3 > 1, so the home icon takes the winner colour.
            // The away icon is set back to white, which clears any highlight left from an earlier
            // fill of this slot.
            _Eliminatoria.transform.Find("Casa").Find("Icon").GetComponent<Image>().color = Cores.Ganhou;
            _Eliminatoria.transform.Find("Fora").Find("Icon").GetComponent<Image>().color = Cores.Branco;

            // Only the slot passed Final = true writes the champion panel, so quarter- and
            // semi-final winners never touch it.
            if(Final)
            {
                EliminatoriaMenus.Campeao.transform.Find("VencedorIcon").gameObject.GetComponent<Image>().sprite = EquipaCasa;
                EliminatoriaMenus.Campeao.transform.Find("VencedorNome").gameObject.GetComponent<Text>().text = "Vencedor \n" + NomeCasa;

                // A winner gets the large layout: a 400 by 400 icon at y -100 and a 512 by 176
                // name box at y -455. The away branch sets the same values, and the no-winner
                // branch shrinks them back.
                EliminatoriaMenus.Campeao.transform.Find("VencedorIcon").gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f,-100f);
                EliminatoriaMenus.Campeao.transform.Find("VencedorIcon").gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(400f,400f);

                EliminatoriaMenus.Campeao.transform.Find("VencedorNome").gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f,-455f);
                EliminatoriaMenus.Campeao.transform.Find("VencedorNome").gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(512f,176f);

            }
        }
        else if(TryCasa < TryFora)
        {
            // Away wins, mirroring the branch above: "0" against "2" highlights the away icon.
            _Eliminatoria.transform.Find("Casa").Find("Icon").GetComponent<Image>().color = Cores.Branco;
            _Eliminatoria.transform.Find("Fora").Find("Icon").GetComponent<Image>().color = Cores.Ganhou;

            if(Final)
            {
                EliminatoriaMenus.Campeao.transform.Find("VencedorIcon").gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f,-100f);
                EliminatoriaMenus.Campeao.transform.Find("VencedorIcon").gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(400f,400f);

                EliminatoriaMenus.Campeao.transform.Find("VencedorNome").gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f,-455f);
                EliminatoriaMenus.Campeao.transform.Find("VencedorNome").gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(512f,176f);

                // The panel takes the away team's logo, and its name after the prefix and a line
                // break.
                EliminatoriaMenus.Campeao.transform.Find("VencedorIcon").gameObject.GetComponent<Image>().sprite = EquipaFora;
                EliminatoriaMenus.Campeao.transform.Find("VencedorNome").gameObject.GetComponent<Text>().text = "Vencedor \n" + NomeFora;

            }
        }
        else
        {
            // Equal counts highlight neither side. This covers a numeric draw such as "1" and "1",
            // and also an unplayed or partly filled match, where both counts are 0.
            _Eliminatoria.transform.Find("Casa").Find("Icon").GetComponent<Image>().color = Cores.Branco;
            _Eliminatoria.transform.Find("Fora").Find("Icon").GetComponent<Image>().color = Cores.Branco;

            if(Final)
            {
                // With no winner, the panel shrinks to a 256 by 256 icon at y 14 and a 340 by 176
                // name box at y -201. It shows the competition logo and a fixed title instead of a
                // team.
                EliminatoriaMenus.Campeao.transform.Find("VencedorIcon").gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f,14f);
                EliminatoriaMenus.Campeao.transform.Find("VencedorIcon").gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(256f,256f);

                EliminatoriaMenus.Campeao.transform.Find("VencedorNome").gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f,-201f);
                EliminatoriaMenus.Campeao.transform.Find("VencedorNome").gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(340f,176f);
                EliminatoriaMenus.Campeao.transform.Find("VencedorIcon").gameObject.GetComponent<Image>().sprite = EliminatoriaMenus.LogoDaCompeticaoRedundo;
                EliminatoriaMenus.Campeao.transform.Find("VencedorNome").gameObject.GetComponent<Text>().text = "Copa Horizonte" ;
            }
        }

        // The object passed in is returned unchanged, so callers that assign the result back keep
        // the same reference.
        return _Eliminatoria;
    }
}
