/*
 * Fills the standings screens for a competition split into sub-8, sub-10 and sub-12 tiers, using
 * arrays that AppManager already holds: the group tables for the chosen tier, the overall
 * classification per tier, the top-scorer lists, and the sub-8 knockout view. Group and
 * classification rows already exist in the scene; the code finds them by child name under a
 * "Content" node and overwrites them. Scorer rows are instead created from a prefab, kept in
 * Temp_TheMelhorMarcador_PreFab and destroyed on the next rebuild. Competicoes.EscalaoEscolhido
 * picks the tier, and Fitacola.VemDeBack decides whether the group-table scroll is reset.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class AppManager : MonoBehaviour {

    #region Tabela Stuff

    /// <summary>
    /// Shows the chosen tier's group panel and hides the other two. It then walks that tier's table
    /// array in order, writing each team into the next free row of its group (A to D). Rows are
    /// placed in array order, so the array must already be sorted by standing within each group.
    /// </summary>
    public void CreateListeOfTabela() { //cria a lista dos grupos dos diferentes escalões - coloca os dados nas linhas corretas
        // Each counter is both the name of the next row to look up in its group and, after the
        // increment, the position shown. They all start at 0 because row objects are named "0",
        // "1", and so on.
        int NumeroDeEquipasGrupoA = 0;
        int NumeroDeEquipasGrupoB = 0;
        int NumeroDeEquipasGrupoC = 0;
        int NumeroDeEquipasGrupoD = 0;

        // Any value other than "sub-8" or "sub-10" falls through to sub-12. Temp_ListaDeTabelas is
        // set to the same array object, not a copy.
        if (Competicoes.EscalaoEscolhido == "sub-8") {
            Temp_ListaDeTabelas = TabelaSub8;
            TabelasMenus.Sub8.SetActive(true);
            TabelasMenus.Sub10.SetActive(false);
            TabelasMenus.Sub12.SetActive(false);
        } else if (Competicoes.EscalaoEscolhido == "sub-10") {
            Temp_ListaDeTabelas = TabelaSub10;
            TabelasMenus.Sub8.SetActive(false);
            TabelasMenus.Sub10.SetActive(true);
            TabelasMenus.Sub12.SetActive(false);
        } else {
            Temp_ListaDeTabelas = TabelaSub12;
            TabelasMenus.Sub8.SetActive(false);
            TabelasMenus.Sub10.SetActive(false);
            TabelasMenus.Sub12.SetActive(true);
        }

        GameObject Temp;

        // Entries keep their array order, but each group has its own counter. With GroupName
        // values A, B, A, the two A teams go to rows "0" and "1" and the B team goes to row "0" of
        // group B.
        for (int i = 0; i < Temp_ListaDeTabelas.Length; i++) { //percorre a tabela - se o grupo das equipas na tabela for A, B, C ou D coloca as equipas nos seus respectivos menus
            if (Temp_ListaDeTabelas[i].GroupName == "Grupo A") {
                if (Competicoes.EscalaoEscolhido == "sub-8") {
                    // Transform.Find returns null if no row has that name, so each group panel
                    // needs at least as many numbered rows as the group has teams.
                    Temp = TabelasMenus.GrupoASub8.transform.Find("Content").Find(NumeroDeEquipasGrupoA.ToString()).gameObject; //vai buscar a linha certa
                } else if (Competicoes.EscalaoEscolhido == "sub-10") {
                    Temp = TabelasMenus.GrupoASub10.transform.Find("Content").Find(NumeroDeEquipasGrupoA.ToString()).gameObject;
                } else {
                    Temp = TabelasMenus.GrupoASub12.transform.Find("Content").Find(NumeroDeEquipasGrupoA.ToString()).gameObject;
                }
                // Only the Grupo A branch renames the row. FillTabelaGrupos parses this name for
                // the stripe colour, so a Grupo A row's stripe follows its index in the whole
                // array. In the other groups the stripe follows the row's own in-group number.
                Temp.name = i.ToString(); //"renomeia" as linhas para que no proximo if saiba qual x linha escolher

                NumeroDeEquipasGrupoA++;

                // The position text is the counter after the increment. The first team lands in
                // row "0" and is shown as "1º".
                FillTabelaGrupos(Temp, NumeroDeEquipasGrupoA + "º", Temp_ListaDeTabelas[i].Nome, Temp_ListaDeTabelas[i].Jogos.ToString(), Temp_ListaDeTabelas[i].Vitorias.ToString(), Temp_ListaDeTabelas[i].Empates.ToString(), Temp_ListaDeTabelas[i].Derrotas.ToString(), Temp_ListaDeTabelas[i].GolosMarcados.ToString(), Temp_ListaDeTabelas[i].GolosSofridos.ToString(), Temp_ListaDeTabelas[i].DiferencaGolos.ToString(), Temp_ListaDeTabelas[i].Pontos.ToString()); //mete os valores correctos na linha
            } else if (Temp_ListaDeTabelas[i].GroupName == "Grupo B") {
                if (Competicoes.EscalaoEscolhido == "sub-8") {
                    Temp = TabelasMenus.GrupoBSub8.transform.Find("Content").Find(NumeroDeEquipasGrupoB.ToString()).gameObject;
                } else if (Competicoes.EscalaoEscolhido == "sub-10") {
                    Temp = TabelasMenus.GrupoBSub10.transform.Find("Content").Find(NumeroDeEquipasGrupoB.ToString()).gameObject;
                } else {
                    Temp = TabelasMenus.GrupoBSub12.transform.Find("Content").Find(NumeroDeEquipasGrupoB.ToString()).gameObject;
                }

                // Example: the second Grupo B team is looked up as row "1", shown as "2º", and
                // keeps the name "1". That name is odd, so it gets Cores.FundoImpar.
                NumeroDeEquipasGrupoB++;

                FillTabelaGrupos(Temp, NumeroDeEquipasGrupoB + "º", Temp_ListaDeTabelas[i].Nome, Temp_ListaDeTabelas[i].Jogos.ToString(), Temp_ListaDeTabelas[i].Vitorias.ToString(), Temp_ListaDeTabelas[i].Empates.ToString(), Temp_ListaDeTabelas[i].Derrotas.ToString(), Temp_ListaDeTabelas[i].GolosMarcados.ToString(), Temp_ListaDeTabelas[i].GolosSofridos.ToString(), Temp_ListaDeTabelas[i].DiferencaGolos.ToString(), Temp_ListaDeTabelas[i].Pontos.ToString());
            } else if (Temp_ListaDeTabelas[i].GroupName == "Grupo C") {
                if (Competicoes.EscalaoEscolhido == "sub-8") {
                    Temp = TabelasMenus.GrupoCSub8.transform.Find("Content").Find(NumeroDeEquipasGrupoC.ToString()).gameObject;
                } else if (Competicoes.EscalaoEscolhido == "sub-10") {
                    Temp = TabelasMenus.GrupoCSub10.transform.Find("Content").Find(NumeroDeEquipasGrupoC.ToString()).gameObject;
                } else {
                    Temp = TabelasMenus.GrupoCSub12.transform.Find("Content").Find(NumeroDeEquipasGrupoC.ToString()).gameObject;
                }

                NumeroDeEquipasGrupoC++;

                FillTabelaGrupos(Temp, NumeroDeEquipasGrupoC + "º", Temp_ListaDeTabelas[i].Nome, Temp_ListaDeTabelas[i].Jogos.ToString(), Temp_ListaDeTabelas[i].Vitorias.ToString(), Temp_ListaDeTabelas[i].Empates.ToString(), Temp_ListaDeTabelas[i].Derrotas.ToString(), Temp_ListaDeTabelas[i].GolosMarcados.ToString(), Temp_ListaDeTabelas[i].GolosSofridos.ToString(), Temp_ListaDeTabelas[i].DiferencaGolos.ToString(), Temp_ListaDeTabelas[i].Pontos.ToString());
            } else if (Temp_ListaDeTabelas[i].GroupName == "Grupo D") {
                if (Competicoes.EscalaoEscolhido == "sub-8") {
                    Temp = TabelasMenus.GrupoDSub8.transform.Find("Content").Find(NumeroDeEquipasGrupoD.ToString()).gameObject;
                } else if (Competicoes.EscalaoEscolhido == "sub-10") {
                    Temp = TabelasMenus.GrupoDSub10.transform.Find("Content").Find(NumeroDeEquipasGrupoD.ToString()).gameObject;
                } else {
                    Temp = TabelasMenus.GrupoDSub12.transform.Find("Content").Find(NumeroDeEquipasGrupoD.ToString()).gameObject;
                }

                NumeroDeEquipasGrupoD++;

                FillTabelaGrupos(Temp, NumeroDeEquipasGrupoD + "º", Temp_ListaDeTabelas[i].Nome, Temp_ListaDeTabelas[i].Jogos.ToString(), Temp_ListaDeTabelas[i].Vitorias.ToString(), Temp_ListaDeTabelas[i].Empates.ToString(), Temp_ListaDeTabelas[i].Derrotas.ToString(), Temp_ListaDeTabelas[i].GolosMarcados.ToString(), Temp_ListaDeTabelas[i].GolosSofridos.ToString(), Temp_ListaDeTabelas[i].DiferencaGolos.ToString(), Temp_ListaDeTabelas[i].Pontos.ToString());
            } else {
                // Entries whose group is not one of the four exact strings are only logged and do
                // not take a row.
                Debug.Log("Temp_ListaDeTabelas[i].GroupName = " + Temp_ListaDeTabelas[i].GroupName);
            }
        }

        // When not arriving back from another screen, the tier's scroll content is moved to y =
        // -0.42 and its x is kept. When VemDeBack is true, none of the three branches runs and the
        // scroll stays where it was.
        if (Competicoes.EscalaoEscolhido == "sub-8" && Fitacola.VemDeBack == false) {
            TabelasMenus.Sub8.transform.Find("Mask/Contentsub8").GetComponent<RectTransform>().anchoredPosition = new Vector2(TabelasMenus.Sub8.transform.Find("Mask/Contentsub8").GetComponent<RectTransform>().anchoredPosition.x, -0.42f); //coloca ó scroll view no sitio correcto
        } else if (Competicoes.EscalaoEscolhido == "sub-10" && Fitacola.VemDeBack == false) {
            TabelasMenus.Sub10.transform.Find("Mask/Contentsub10").GetComponent<RectTransform>().anchoredPosition = new Vector2(TabelasMenus.Sub10.transform.Find("Mask/Contentsub10").GetComponent<RectTransform>().anchoredPosition.x, -0.42f);
        } else if (Fitacola.VemDeBack == false) {
            TabelasMenus.Sub12.transform.Find("Mask/Contentsub12").GetComponent<RectTransform>().anchoredPosition = new Vector2(TabelasMenus.Sub12.transform.Find("Mask/Contentsub12").GetComponent<RectTransform>().anchoredPosition.x, -0.42f);
        }

        // The flag is cleared after every build, so the scroll is reset again on the next call
        // unless something sets VemDeBack to true first.
        Fitacola.VemDeBack = false;
    }

    /// <summary>
    /// Writes ten already-formatted strings into child Text components found by fixed names. Each
    /// named child must exist on the row, otherwise GetComponent is called on a null Transform.
    /// </summary>
    public void FillTabelaGrupos(GameObject _Linha, string _Pos, string _Equipa, string _Jogos, string _Vitoria, string _Empates, string _Derrotas, string _GM, string _GS, string _DG, string _Pts) {
        _Linha.transform.Find("Pos").GetComponent<Text>().text = _Pos;
        _Linha.transform.Find("Equipa").GetComponent<Text>().text = _Equipa;
        _Linha.transform.Find("Jogos").GetComponent<Text>().text = _Jogos;
        _Linha.transform.Find("Vitoria").GetComponent<Text>().text = _Vitoria;
        _Linha.transform.Find("Empates").GetComponent<Text>().text = _Empates;
        _Linha.transform.Find("Derrotas").GetComponent<Text>().text = _Derrotas;
        _Linha.transform.Find("GM").GetComponent<Text>().text = _GM;
        _Linha.transform.Find("GS").GetComponent<Text>().text = _GS;
        _Linha.transform.Find("DG").GetComponent<Text>().text = _DG;
        _Linha.transform.Find("Pts").GetComponent<Text>().text = _Pts;

        // The row's name must be an integer string, or int.Parse throws. Even names get FundoPar
        // and odd names get FundoImpar.
        if (int.Parse(_Linha.name) % 2 == 0) {
            _Linha.transform.Find("Fundo").GetComponent<Image>().color = Cores.FundoPar;
        } else {
            _Linha.transform.Find("Fundo").GetComponent<Image>().color = Cores.FundoImpar;
        }
    }

    /// <summary>
    /// Hides each tier's classification panel when its array is empty. For every entry, it writes
    /// into the scene row whose name equals the entry's Classification number, so the array order
    /// does not matter here.
    /// </summary>
    public void CreateListClassificacao() { //igual ao de cima
        if (ClassificacaoSub8.Length > 0) {
            TabelasMenus.ClassificacaoSub8.SetActive(true);
        } else {
            TabelasMenus.ClassificacaoSub8.SetActive(false);
        }

        if (ClassificacaoSub10.Length > 0) {
            TabelasMenus.ClassificacaoSub10.SetActive(true);
        } else {
            TabelasMenus.ClassificacaoSub10.SetActive(false);
        }

        if (ClassificacaoSub12.Length > 0) {
            TabelasMenus.ClassificacaoSub12.SetActive(true);
        } else {
            TabelasMenus.ClassificacaoSub12.SetActive(false);
        }

        for (int i = 0; i < ClassificacaoSub8.Length; i++) {
            // Positions 1, 2 and 3 get gold, silver and bronze. After that, colours alternate by
            // parity: 4 gets FundoPar, 5 gets FundoImpar, 6 gets FundoPar.
            if (ClassificacaoSub8[i].Classification == 1) {
                TabelasMenus.ClassificacaoSub8.transform.Find("Content/" + ClassificacaoSub8[i].Classification.ToString() + "/Fundo").GetComponent<Image>().color = Cores.Ouro;
            } else if (ClassificacaoSub8[i].Classification == 2) {
                TabelasMenus.ClassificacaoSub8.transform.Find("Content/" + ClassificacaoSub8[i].Classification.ToString() + "/Fundo").GetComponent<Image>().color = Cores.Prata;
            } else if (ClassificacaoSub8[i].Classification == 3) {
                TabelasMenus.ClassificacaoSub8.transform.Find("Content/" + ClassificacaoSub8[i].Classification.ToString() + "/Fundo").GetComponent<Image>().color = Cores.Bronze;
            } else if (ClassificacaoSub8[i].Classification % 2 == 0) {
                TabelasMenus.ClassificacaoSub8.transform.Find("Content/" + ClassificacaoSub8[i].Classification.ToString() + "/Fundo").GetComponent<Image>().color = Cores.FundoPar;
            } else {
                TabelasMenus.ClassificacaoSub8.transform.Find("Content/" + ClassificacaoSub8[i].Classification.ToString() + "/Fundo").GetComponent<Image>().color = Cores.FundoImpar;
            }

            // A Classification with no matching row under "Content" makes Find return null on each
            // of these lookups.
            TabelasMenus.ClassificacaoSub8.transform.Find("Content/" + ClassificacaoSub8[i].Classification.ToString() + "/Pos").GetComponent<Text>().text = ClassificacaoSub8[i].Classification + "º"; 
            TabelasMenus.ClassificacaoSub8.transform.Find("Content/" + ClassificacaoSub8[i].Classification.ToString() + "/Nome").GetComponent<Text>().text = ClassificacaoSub8[i].Nome;
            TabelasMenus.ClassificacaoSub8.transform.Find("Content/" + ClassificacaoSub8[i].Classification.ToString() + "/Logo").GetComponent<Image>().sprite = ClassificacaoSub8[i].Logotipo;
        }

        for (int i = 0; i < ClassificacaoSub10.Length; i++) {
            if (ClassificacaoSub10[i].Classification == 1) {
                TabelasMenus.ClassificacaoSub10.transform.Find("Content/" + ClassificacaoSub10[i].Classification.ToString() + "/Fundo").GetComponent<Image>().color = Cores.Ouro;
            } else if (ClassificacaoSub10[i].Classification == 2) {
                TabelasMenus.ClassificacaoSub10.transform.Find("Content/" + ClassificacaoSub10[i].Classification.ToString() + "/Fundo").GetComponent<Image>().color = Cores.Prata;
            } else if (ClassificacaoSub10[i].Classification == 3) {
                TabelasMenus.ClassificacaoSub10.transform.Find("Content/" + ClassificacaoSub10[i].Classification.ToString() + "/Fundo").GetComponent<Image>().color = Cores.Bronze;
            } else if (ClassificacaoSub10[i].Classification % 2 == 0) {
                TabelasMenus.ClassificacaoSub10.transform.Find("Content/" + ClassificacaoSub10[i].Classification.ToString() + "/Fundo").GetComponent<Image>().color = Cores.FundoPar;
            } else {
                TabelasMenus.ClassificacaoSub10.transform.Find("Content/" + ClassificacaoSub10[i].Classification.ToString() + "/Fundo").GetComponent<Image>().color = Cores.FundoImpar;
            }

            TabelasMenus.ClassificacaoSub10.transform.Find("Content/" + ClassificacaoSub10[i].Classification.ToString() + "/Pos").GetComponent<Text>().text = ClassificacaoSub10[i].Classification + "º";
            TabelasMenus.ClassificacaoSub10.transform.Find("Content/" + ClassificacaoSub10[i].Classification.ToString() + "/Nome").GetComponent<Text>().text = ClassificacaoSub10[i].Nome;
            TabelasMenus.ClassificacaoSub10.transform.Find("Content/" + ClassificacaoSub10[i].Classification.ToString() + "/Logo").GetComponent<Image>().sprite = ClassificacaoSub10[i].Logotipo;
        }

        for (int i = 0; i < ClassificacaoSub12.Length; i++) {
            if (ClassificacaoSub12[i].Classification == 1) {
                TabelasMenus.ClassificacaoSub12.transform.Find("Content/" + ClassificacaoSub12[i].Classification.ToString() + "/Fundo").GetComponent<Image>().color = Cores.Ouro;
            } else if (ClassificacaoSub12[i].Classification == 2) {
                TabelasMenus.ClassificacaoSub12.transform.Find("Content/" + ClassificacaoSub12[i].Classification.ToString() + "/Fundo").GetComponent<Image>().color = Cores.Prata;
            } else if (ClassificacaoSub12[i].Classification == 3) {
                TabelasMenus.ClassificacaoSub12.transform.Find("Content/" + ClassificacaoSub12[i].Classification.ToString() + "/Fundo").GetComponent<Image>().color = Cores.Bronze;
            } else if (ClassificacaoSub12[i].Classification % 2 == 0) {
                TabelasMenus.ClassificacaoSub12.transform.Find("Content/" + ClassificacaoSub12[i].Classification.ToString() + "/Fundo").GetComponent<Image>().color = Cores.FundoPar;
            } else {
                TabelasMenus.ClassificacaoSub12.transform.Find("Content/" + ClassificacaoSub12[i].Classification.ToString() + "/Fundo").GetComponent<Image>().color = Cores.FundoImpar;
            }

            TabelasMenus.ClassificacaoSub12.transform.Find("Content/" + ClassificacaoSub12[i].Classification.ToString() + "/Pos").GetComponent<Text>().text = ClassificacaoSub12[i].Classification + "º";
            TabelasMenus.ClassificacaoSub12.transform.Find("Content/" + ClassificacaoSub12[i].Classification.ToString() + "/Nome").GetComponent<Text>().text = ClassificacaoSub12[i].Nome;
            TabelasMenus.ClassificacaoSub12.transform.Find("Content/" + ClassificacaoSub12[i].Classification.ToString() + "/Logo").GetComponent<Image>().sprite = ClassificacaoSub12[i].Logotipo;
        }

        // The flag is set before FezLoadingDeTudo is called, so that call already sees the
        // classification as loaded.
        TemClassificacaoGeral = true;
        FezLoadingDeTudo();
    }
    #endregion

    #region Melhor Marcador Stuff

    /// <summary>
    /// Copies the three tier competition ids into the request form. It then asks
    /// TheCommunicationManager to run the "Select_Melhor_Marcador" request, naming
    /// "Select_Melhor_Marcador_CallBack" as the method to call back.
    /// </summary>
    public void GetAllMelhoresMarcadores() { //pede a lista dos melhores jogadores
        TheCommunicationManager.Select_Melhor_Marcador_Forms.competition_id1 = Competicoes.IdSub8;
        TheCommunicationManager.Select_Melhor_Marcador_Forms.competition_id2 = Competicoes.IdSub10;
        TheCommunicationManager.Select_Melhor_Marcador_Forms.competition_id3 = Competicoes.IdSub12;
        // The form fields go in sub-8, sub-10, sub-12 order.
        FormFields = new string[] { TheCommunicationManager.Select_Melhor_Marcador_Forms.competition_id1, TheCommunicationManager.Select_Melhor_Marcador_Forms.competition_id2, TheCommunicationManager.Select_Melhor_Marcador_Forms.competition_id3 };

        TheCommunicationManager.IEnumerator_CALL(FormFields, "Select_Melhor_Marcador", "Select_Melhor_Marcador_CallBack");
    }

    /// <summary>
    /// Returns the logo of the first team with IdDoClub in the team list of the tier whose id
    /// equals CompetitionId. It returns null when the competition matches no tier or no team has
    /// that id.
    /// </summary>
    public Sprite GetLogotipoClubeMelhorMarcador(int IdDoClub, int CompetitionId) { //vai buscar o logotipo do clube do jogador
        Sprite _Imagem = null;

        // Each tier id is stored as a string and parsed here, so a non-numeric id throws a
        // FormatException before any search runs.
        if (CompetitionId == int.Parse(Competicoes.IdSub8)) {
            for (int i = 0; i < ListaDeEquipasSub8.Length; i++) {
                if (ListaDeEquipasSub8[i].Id == IdDoClub) {
                    _Imagem = ListaDeEquipasSub8[i].Logotipo;
                    break;
                }
            }
        } else if (CompetitionId == int.Parse(Competicoes.IdSub10)) {
            for (int i = 0; i < ListaDeEquipasSub10.Length; i++) {
                if (ListaDeEquipasSub10[i].Id == IdDoClub) {
                    _Imagem = ListaDeEquipasSub10[i].Logotipo;
                    break;
                }
            }
        } else if (CompetitionId == int.Parse(Competicoes.IdSub12)) {
            for (int i = 0; i < ListaDeEquipasSub12.Length; i++) {
                if (ListaDeEquipasSub12[i].Id == IdDoClub) {
                    _Imagem = ListaDeEquipasSub12[i].Logotipo;
                    break;
                }
            }
        }
        
        return _Imagem;
    }

    /// <summary>
    /// Rebuilds the three scorer lists from scratch. Rows are instantiated from the prefab, and
    /// ranks are given per tier in the order entries appear in MelhorMarcador, so that array must
    /// already be sorted by goals within each tier.
    /// </summary>
    public void CreateListMelhorMarcador() { //cria a lista de melhor marcadores
        DeletePrefabMarcadoresgeral();
        // The list is cleared only after its objects have been queued for destruction. Clearing it
        // first would lose the references, and the old rows would stay on screen.
        Temp_TheMelhorMarcador_PreFab.Clear();

        // Each tier has its own rank counter starting at 1. A counter still at 1 after the loop
        // means that tier had no scorers.
        int Sub8_Atual = 1;
        int Sub10_Atual = 1;
        int Sub12_Atual = 1;

        for (int i = 0; i < MelhorMarcador.Length; i++) {
            GameObject _Temp = Instantiate(TabelasMenus.PrefabMelhorMarcador);
            // For a name with several words, only the first and last are kept. "ANA MARIA COSTA"
            // becomes GrandePrimeiroDepoisPequeno("ANA") + " " +
            // GrandePrimeiroDepoisPequeno("COSTA").
            string[] TempNome = MelhorMarcador[i].Nome.Split(' ');
            if (TempNome.Length > 1) {
                _Temp.transform.Find("Nome").GetComponent<Text>().text = GrandePrimeiroDepoisPequeno(TempNome[0]) + " " + GrandePrimeiroDepoisPequeno(TempNome[TempNome.Length - 1]); //mete a primeira letra de cada nome grande e depois pequeno
            } else {
                _Temp.transform.Find("Nome").GetComponent<Text>().text = GrandePrimeiroDepoisPequeno(MelhorMarcador[i].Nome); //mete a primeira letra de cada nome grande e depois pequeno
            }
            _Temp.transform.Find("Logo").GetComponent<Image>().sprite = MelhorMarcador[i].Imagem;
            _Temp.transform.Find("Golos").GetComponent<Text>().text = MelhorMarcador[i].Golos.ToString();

            // The tier is matched by comparing the numeric competition id, as text, with the
            // stored string id.
            if (MelhorMarcador[i].Competition_id.ToString() == Competicoes.IdSub8) {
                if (Sub8_Atual == 1) {
                    _Temp.transform.Find("Fundo").GetComponent<Image>().color = Cores.Ouro;
                } else if (Sub8_Atual == 2) {
                    _Temp.transform.Find("Fundo").GetComponent<Image>().color = Cores.Prata;
                } else if (Sub8_Atual == 3) {
                    _Temp.transform.Find("Fundo").GetComponent<Image>().color = Cores.Bronze;
                } else if (Sub8_Atual % 2 != 0) {
                    _Temp.transform.Find("Fundo").GetComponent<Image>().color = Cores.FundoImpar;
                } else {
                    _Temp.transform.Find("Fundo").GetComponent<Image>().color = Cores.FundoPar;
                }
                _Temp.transform.Find("Pos").GetComponent<Text>().text = Sub8_Atual.ToString();

                // Attaching the row to the tier's "Content" node places it after the rows added
                // before it. This is what keeps the rank order on screen.
                _Temp.transform.SetParent(TabelasMenus.MelhoresMarcadoresSub8.transform.Find("Content").transform); //coloca na respectiva lista

                Sub8_Atual++;
            } else if (MelhorMarcador[i].Competition_id.ToString() == Competicoes.IdSub10) {
                if (Sub10_Atual == 1) {
                    _Temp.transform.Find("Fundo").GetComponent<Image>().color = Cores.Ouro;
                } else if (Sub10_Atual == 2) {
                    _Temp.transform.Find("Fundo").GetComponent<Image>().color = Cores.Prata;
                } else if (Sub10_Atual == 3) {
                    _Temp.transform.Find("Fundo").GetComponent<Image>().color = Cores.Bronze;
                } else if (Sub10_Atual % 2 != 0) {
                    _Temp.transform.Find("Fundo").GetComponent<Image>().color = Cores.FundoImpar;
                } else {
                    _Temp.transform.Find("Fundo").GetComponent<Image>().color = Cores.FundoPar;
                }
                _Temp.transform.Find("Pos").GetComponent<Text>().text = Sub10_Atual.ToString();
                _Temp.transform.SetParent(TabelasMenus.MelhoresMarcadoresSub10.transform.Find("Content").transform);

                Sub10_Atual++;
            } else {
                // Any entry that matches neither the sub-8 nor the sub-10 id is listed under
                // sub-12.
                if (Sub12_Atual == 1) {
                    _Temp.transform.Find("Fundo").GetComponent<Image>().color = Cores.Ouro;
                } else if (Sub12_Atual == 2) {
                    _Temp.transform.Find("Fundo").GetComponent<Image>().color = Cores.Prata;
                } else if (Sub12_Atual == 3) {
                    _Temp.transform.Find("Fundo").GetComponent<Image>().color = Cores.Bronze;
                } else if (Sub12_Atual % 2 != 0) {
                    _Temp.transform.Find("Fundo").GetComponent<Image>().color = Cores.FundoImpar;
                } else {
                    _Temp.transform.Find("Fundo").GetComponent<Image>().color = Cores.FundoPar;
                }
                _Temp.transform.Find("Pos").GetComponent<Text>().text = Sub12_Atual.ToString();
                _Temp.transform.SetParent(TabelasMenus.MelhoresMarcadoresSub12.transform.Find("Content").transform);

                Sub12_Atual++;
            }

            // Every instance is tracked, whatever its tier, so the next rebuild can destroy all of
            // them.
            Temp_TheMelhorMarcador_PreFab.Add(_Temp);
        }

        // A tier with no scorers has its list panel hidden. Example: two sub-8 entries leave
        // Sub8_Atual at 3, so the panel is shown.
        if (Sub8_Atual == 1) {
            TabelasMenus.MelhoresMarcadoresSub8.transform.gameObject.SetActive(false);
        } else {
            TabelasMenus.MelhoresMarcadoresSub8.transform.gameObject.SetActive(true);
        }

        if (Sub10_Atual == 1) {
            TabelasMenus.MelhoresMarcadoresSub10.transform.gameObject.SetActive(false);
        } else {
            TabelasMenus.MelhoresMarcadoresSub10.transform.gameObject.SetActive(true);
        }

        if (Sub12_Atual == 1) {
            TabelasMenus.MelhoresMarcadoresSub12.transform.gameObject.SetActive(false);
        } else {
            TabelasMenus.MelhoresMarcadoresSub12.transform.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Destroys every tracked scorer row but leaves the list itself untouched. Callers clear it
    /// afterwards, as CreateListMelhorMarcador does. Unity's Destroy takes effect at the end of the
    /// frame, not immediately.
    /// </summary>
    public void DeletePrefabMarcadoresgeral() {
        for (int i = 0; i < Temp_TheMelhorMarcador_PreFab.Count; i++) {
            Destroy(Temp_TheMelhorMarcador_PreFab[i]);
        }
    }
    #endregion

    #region Eliminatoria Stuff

    /// <summary>
    /// Switches the knockout screen to sub-8. It recolours the tier bar and bracket lines and marks
    /// the sub-8 tab as selected, then rebuilds the knockout list.
    /// </summary>
    public void SetEliminatoriaSub8() {
        ObjectosGerais.BarraDoEscalao.GetComponent<Image>().color = Cores.Sub8;

        // The selected tab's collider is turned off while the other two stay on. The active tier's
        // button therefore takes no collider hits, and the other tiers can still be picked.
        EliminatoriaMenus.Sub8Botao.GetComponent<BoxCollider2D>().enabled = false;
        EliminatoriaMenus.Sub10Botao.GetComponent<BoxCollider2D>().enabled = true;
        EliminatoriaMenus.Sub12Botao.GetComponent<BoxCollider2D>().enabled = true;

        EliminatoriaMenus.Sub8Texto.GetComponent<Text>().color = Cores.Sub8;
        EliminatoriaMenus.Sub10Texto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;
        EliminatoriaMenus.Sub12Texto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;

        EliminatoriaMenus.Sub8Texto.GetComponent<Text>().font = TipoDeLetra.Bold;
        EliminatoriaMenus.Sub10Texto.GetComponent<Text>().font = TipoDeLetra.Regular;
        EliminatoriaMenus.Sub12Texto.GetComponent<Text>().font = TipoDeLetra.Regular;

        EliminatoriaMenus.Sub8Linha.SetActive(true);
        EliminatoriaMenus.Sub10Linha.SetActive(false);
        EliminatoriaMenus.Sub12Linha.SetActive(false);

        // The tier is stored before CreateListeOfElimination runs, so anything that reads
        // EscalaoEscolhido during that call sees "sub-8".
        Competicoes.EscalaoEscolhido = "sub-8";

        // Only the four quarter-final and two semi-final bracket images are recoloured to the tier
        // colour.
        EliminatoriaMenus.ArvoreQuartosFinal1.GetComponent<Image>().color = Cores.Sub8;
        EliminatoriaMenus.ArvoreQuartosFinal2.GetComponent<Image>().color = Cores.Sub8;
        EliminatoriaMenus.ArvoreQuartosFinal3.GetComponent<Image>().color = Cores.Sub8;
        EliminatoriaMenus.ArvoreQuartosFinal4.GetComponent<Image>().color = Cores.Sub8;
        EliminatoriaMenus.ArvoreMeiasFinal1.GetComponent<Image>().color = Cores.Sub8;
        EliminatoriaMenus.ArvoreMeiasFinal2.GetComponent<Image>().color = Cores.Sub8;

        CreateListeOfElimination();
    }
    #endregion
}
