/*
 * Drives part of the app's home and competition screens: header-tab and age-group tab styling,
 * requests sent through TheCommunicationManager, ad logo downloads, club crests and the team list.
 * Each request method copies its parameters into a TheCommunicationManager field set, packs them
 * into the shared FormFields array and starts IEnumerator_CALL with an endpoint name and a
 * callback name. The logo loaders and the ad-image coroutines set readiness flags (TemPublicidade,
 * TemSub8Equipas and so on) and then call FezLoadingDeTudo. Each age-group setter writes
 * Competicoes.EscalaoEscolhido before rebuilding its list, because the rebuild reads it to pick
 * the data. SorteiaLugar orders four standings rows into ResolverPosicoes.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections;
using Firebase.Analytics;

public partial class AppManager : MonoBehaviour
{
    /// <summary>
    /// Styles the header so Turismo is the selected tab. Each other tab gets the regular font, the
    /// unselected colour and a hidden underline. That underline's width is set to its label's
    /// current rect width, so it is already the right size when another selector shows it. Turismo
    /// gets the bold font, the selected colour and a visible underline of fixed width 157. Its
    /// collider is switched off so it can't be tapped again, and the other five colliders are
    /// switched on.
    /// </summary>
    private void SetHomePageButtonsTourismoCabecalho() //Ponho o botao em turismo selecionado.
    {
        //Sponsers
        HomePageCabecalho.SponsersTexto.GetComponent<Text>().font = TipoDeLetra.Regular;
        HomePageCabecalho.SponsersTexto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;
        HomePageCabecalho.SponsersLinha.GetComponent<RectTransform>().sizeDelta = new Vector2(HomePageCabecalho.SponsersTexto.GetComponent<RectTransform>().rect.width, DimensionsYtoUnderLine);
        HomePageCabecalho.SponsersLinha.SetActive(false);

        //Municipio
        HomePageCabecalho.MunicipioTexto.GetComponent<Text>().font = TipoDeLetra.Regular;
        HomePageCabecalho.MunicipioTexto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;
        HomePageCabecalho.MunicipioLinha.GetComponent<RectTransform>().sizeDelta = new Vector2(HomePageCabecalho.MunicipioTexto.GetComponent<RectTransform>().rect.width, DimensionsYtoUnderLine);
        HomePageCabecalho.MunicipioLinha.SetActive(false);

        //Padrinho
        HomePageCabecalho.PadrinhoTexto.GetComponent<Text>().font = TipoDeLetra.Regular;
        HomePageCabecalho.PadrinhoTexto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;
        HomePageCabecalho.PadrinhoLinha.GetComponent<RectTransform>().sizeDelta = new Vector2(HomePageCabecalho.PadrinhoTexto.GetComponent<RectTransform>().rect.width, DimensionsYtoUnderLine);
        HomePageCabecalho.PadrinhoLinha.SetActive(false);

        //Regulamento
        HomePageCabecalho.RegulamentoTexto.GetComponent<Text>().font = TipoDeLetra.Regular;
        HomePageCabecalho.RegulamentoTexto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;
        HomePageCabecalho.RegulamentoLinha.GetComponent<RectTransform>().sizeDelta = new Vector2(HomePageCabecalho.RegulamentoTexto.GetComponent<RectTransform>().rect.width, DimensionsYtoUnderLine);
        HomePageCabecalho.RegulamentoLinha.SetActive(false);

        //Mapa
        HomePageCabecalho.MapaTexto.GetComponent<Text>().font = TipoDeLetra.Regular;
        HomePageCabecalho.MapaTexto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;
        HomePageCabecalho.MapaLinha.GetComponent<RectTransform>().sizeDelta = new Vector2(HomePageCabecalho.MapaTexto.GetComponent<RectTransform>().rect.width, DimensionsYtoUnderLine);
        HomePageCabecalho.MapaLinha.SetActive(false);

        //Turismo
        HomePageCabecalho.TurismoTexto.GetComponent<Text>().font = TipoDeLetra.Bold;
        HomePageCabecalho.TurismoTexto.GetComponent<Text>().color = Cores.LetrasSelecionadas;
        HomePageCabecalho.TurismoLinha.GetComponent<RectTransform>().sizeDelta = new Vector2(157f, DimensionsYtoUnderLine);
        HomePageCabecalho.TurismoLinha.SetActive(true);

        // Enables every tab's collider except the selected one, so only tabs not already shown can
        // be tapped.
        HomePageCabecalho.SponsersBotao.GetComponent<BoxCollider2D>().enabled = true;
        HomePageCabecalho.MunicipioBotao.GetComponent<BoxCollider2D>().enabled = true;
        HomePageCabecalho.PadrinhoBotao.GetComponent<BoxCollider2D>().enabled = true;
        HomePageCabecalho.RegulamentoBotao.GetComponent<BoxCollider2D>().enabled = true;
        HomePageCabecalho.MapaBotao.GetComponent<BoxCollider2D>().enabled = true;
        HomePageCabecalho.TurismoBotao.GetComponent<BoxCollider2D>().enabled = false;
    }

    public void CallPublicidade()
    {
        // Requests the ads for the competition with id Competicoes.IdPublicidade. The id is
        // written to the field set first and then copied into FormFields, so both hold the same
        // value when IEnumerator_CALL runs.
        TheCommunicationManager.Get_Pub_by_competition_fields.competition_id = Competicoes.IdPublicidade.ToString();
        FormFields = new[] { TheCommunicationManager.Get_Pub_by_competition_fields.competition_id };
        // The endpoint and its callback are passed as plain strings, so renaming
        // Get_Pub_by_competition_CallBack requires changing this literal too.
        TheCommunicationManager.IEnumerator_CALL(FormFields, "Get_Pub_by_competition", "Get_Pub_by_competition_CallBack");
    }
    public void ClickaPublicidade(string id)
    {
        // Sends a click for the ad with this id through the Update_Pub_cliques endpoint.
        // FormFields is a shared field and is overwritten here, like in every other request
        // method.
        TheCommunicationManager.Update_Pub_cliques_fields.Pub_id = id;
        FormFields = new[] { TheCommunicationManager.Update_Pub_cliques_fields.Pub_id };
        TheCommunicationManager.IEnumerator_CALL(FormFields, "Update_Pub_cliques", "Update_Pub_cliques_CallBack");
    }
    public void GetImagePub()
    {
        // Starts one download coroutine per ad at once. They can finish in any order, so each one
        // gets its index and writes only to its own slot in ListaPub.
        for(int i = 0; i < ListaPub.Length; i++)
        {
            StartCoroutine(GetURLImagePub(i, ListaPub[i].URLLogotipo));
        }
    }
    IEnumerator GetURLImagePub(int number,string _url)
    {
        // Downloads one ad logo into ListaPub[number].Logotipo and then counts it toward the
        // ad-loading total in CountadorAuxPub.
        var URLImageRequest = new WWW(_url);
        yield return URLImageRequest;
        Sprite ImagemAux;
        
        if (URLImageRequest.error == null)
        {
            // Unity's WWW gives an 8x8 texture when the downloaded data isn't a usable image, so
            // that size is treated as a failed image and NoPhoto is used instead.
            if(URLImageRequest.texture.width == 8 && URLImageRequest.texture.height == 8)
            {
                ImagemAux = NoPhoto;
                ImagemAux.name = number.ToString();
                ListaPub[number].Logotipo = ImagemAux;
            }
            else
            {
                Rect newRect = new Rect(0, 0, URLImageRequest.texture.width, URLImageRequest.texture.height);
                // Builds a sprite from the whole texture with a centred pivot at 512 pixels per
                // unit.
                ImagemAux = Sprite.Create(URLImageRequest.texture, newRect, new Vector2(0.5f, 0.5f), 512);
                ImagemAux.name = number.ToString();
                ListaPub[number].Logotipo = ImagemAux;
            }
            
            // Both branches update the shared counter. With 3 ads, the flag is set and
            // FezLoadingDeTudo is called only when CountadorAuxPub reaches 4, the value of
            // ListaPub.Length + 1.
            CountadorAuxPub += 1;
            if (CountadorAuxPub == ListaPub.Length + 1)
            {
                TemPublicidade = true;
                FezLoadingDeTudo();
            }
        }
        else
        {
            // A failed request also gets NoPhoto and is still counted, so one failed download
            // doesn't stop the readiness check from being reached.
            ImagemAux = NoPhoto;
            ImagemAux.name = number.ToString();
            ListaPub[number].Logotipo = ImagemAux;

            CountadorAuxPub += 1;
            if (CountadorAuxPub == ListaPub.Length + 1)
            {
                TemPublicidade = true;
                FezLoadingDeTudo();
            }
        }
        // Frees the request once its texture is no longer needed, on both the success and the
        // error path.
        URLImageRequest.Dispose();
    }
    /// <summary>
    /// Reads the first six characters as RRGGBB hex pairs, with no leading '#'. For example,
    /// "FF8000" gives r=255, g=128, b=0, and alpha is always 255. A string shorter than six
    /// characters makes Substring throw, and non-hex digits make byte.Parse throw.
    /// </summary>
    private Color HexToColor(string hex)
    {
        byte r = byte.Parse(hex.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
        byte g = byte.Parse(hex.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
        byte b = byte.Parse(hex.Substring(4, 2), System.Globalization.NumberStyles.HexNumber);
        return new Color32(r, g, b, 255);
    }

    /// <summary>
    /// Selects the sub-8 tab on the teams screen. It sets the bar and label colour to Cores.Sub8
    /// and shows only the sub-8 underline. It disables only the sub-8 collider so the active tab
    /// can't be retapped.
    /// </summary>
    public void SetEquipasSub8()
    {
        ObjectosGerais.BarraDoEscalao.GetComponent<Image>().color = Cores.Sub8;

        EquipasMenus.Sub8Botao.GetComponent<BoxCollider2D>().enabled = false;
        EquipasMenus.Sub10Botao.GetComponent<BoxCollider2D>().enabled = true;
        EquipasMenus.Sub12Botao.GetComponent<BoxCollider2D>().enabled = true;

        EquipasMenus.Sub8Texto.GetComponent<Text>().color = Cores.Sub8;
        EquipasMenus.Sub10Texto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;
        EquipasMenus.Sub12Texto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;

        EquipasMenus.Sub8Texto.GetComponent<Text>().font = TipoDeLetra.Bold;
        EquipasMenus.Sub10Texto.GetComponent<Text>().font = TipoDeLetra.Regular;
        EquipasMenus.Sub12Texto.GetComponent<Text>().font = TipoDeLetra.Regular;

        EquipasMenus.Sub8Linha.SetActive(true);
        EquipasMenus.Sub10Linha.SetActive(false);
        EquipasMenus.Sub12Linha.SetActive(false);

        // This must be set before CreateListeOfTeam, which reads it to pick ListaDeEquipasSub8.
        Competicoes.EscalaoEscolhido = "sub-8";
        CreateListeOfTeam();
    }
    /// <summary>
    /// Same as SetEquipasSub8 but for sub-10: it uses Cores.Sub10, bolds and underlines the sub-10
    /// tab, and disables its collider.
    /// </summary>
    public void SetEquipasSub10()
    {
        ObjectosGerais.BarraDoEscalao.GetComponent<Image>().color = Cores.Sub10;

        EquipasMenus.Sub8Botao.GetComponent<BoxCollider2D>().enabled = true;
        EquipasMenus.Sub10Botao.GetComponent<BoxCollider2D>().enabled = false;
        EquipasMenus.Sub12Botao.GetComponent<BoxCollider2D>().enabled = true;

        EquipasMenus.Sub8Texto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;
        EquipasMenus.Sub10Texto.GetComponent<Text>().color = Cores.Sub10;
        EquipasMenus.Sub12Texto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;

        EquipasMenus.Sub8Texto.GetComponent<Text>().font = TipoDeLetra.Regular;
        EquipasMenus.Sub10Texto.GetComponent<Text>().font = TipoDeLetra.Bold;
        EquipasMenus.Sub12Texto.GetComponent<Text>().font = TipoDeLetra.Regular;

        EquipasMenus.Sub8Linha.SetActive(false);
        EquipasMenus.Sub10Linha.SetActive(true);
        EquipasMenus.Sub12Linha.SetActive(false);

        // CreateListeOfTeam matches this exact string. Any other spelling falls through to the
        // sub-12 list.
        Competicoes.EscalaoEscolhido = "sub-10";
        CreateListeOfTeam();
    }
    /// <summary>
    /// Same pattern for sub-12. Here the selected value doesn't need to match exactly, because
    /// sub-12 is CreateListeOfTeam's fallback branch.
    /// </summary>
    public void SetEquipasSub12()
    {
        ObjectosGerais.BarraDoEscalao.GetComponent<Image>().color = Cores.Sub12;

        EquipasMenus.Sub8Botao.GetComponent<BoxCollider2D>().enabled = true;
        EquipasMenus.Sub10Botao.GetComponent<BoxCollider2D>().enabled = true;
        EquipasMenus.Sub12Botao.GetComponent<BoxCollider2D>().enabled = false;

        EquipasMenus.Sub8Texto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;
        EquipasMenus.Sub10Texto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;
        EquipasMenus.Sub12Texto.GetComponent<Text>().color = Cores.Sub12;

        EquipasMenus.Sub8Texto.GetComponent<Text>().font = TipoDeLetra.Regular;
        EquipasMenus.Sub10Texto.GetComponent<Text>().font = TipoDeLetra.Regular;
        EquipasMenus.Sub12Texto.GetComponent<Text>().font = TipoDeLetra.Bold;

        EquipasMenus.Sub8Linha.SetActive(false);
        EquipasMenus.Sub10Linha.SetActive(false);
        EquipasMenus.Sub12Linha.SetActive(true);
        Competicoes.EscalaoEscolhido = "sub-12";
        CreateListeOfTeam();
    }

    //CALLING TEAMS CALLs
    public void GetAllTeams()
    {
        // Asks for the teams of all three age groups in one call. The ids are sent in the fixed
        // order sub-8, sub-10, sub-12.
        TheCommunicationManager.Get_Teams_fields.competition_id1 = Competicoes.IdSub8;
        TheCommunicationManager.Get_Teams_fields.competition_id2 = Competicoes.IdSub10;
        TheCommunicationManager.Get_Teams_fields.competition_id3 = Competicoes.IdSub12;

        FormFields = new[] { TheCommunicationManager.Get_Teams_fields.competition_id1, TheCommunicationManager.Get_Teams_fields.competition_id2, TheCommunicationManager.Get_Teams_fields.competition_id3};
        
        TheCommunicationManager.IEnumerator_CALL(FormFields, "Get_Teams", "Get_Teams_CallBack");
    }
    /// <summary>
    /// Gives each sub-8 team a crest from Resources. Three lower-cased name fragments map to fixed
    /// sprite paths, and every other team loads "Clubes/" plus its exact Nome. Resources.Load
    /// returns null when no sprite has that path, so a team can end up with no crest.
    /// </summary>
    public void GetImageLogotipoSub8()
    {

        for (int i = 0; i < ListaDeEquipasSub8.Length; i++)
        {
            // Matching uses ToLower and Contains, so these fragments must stay lower case, and the
            // first fragment that matches wins.
            if (ListaDeEquipasSub8[i].Nome.ToLower().Contains("o vicente"))
            {
                ListaDeEquipasSub8[i].Logotipo = Resources.Load<Sprite>("Clubes/ACD Sao Vicente");
            }
            else if (ListaDeEquipasSub8[i].Nome.ToLower().Contains("cf uni"))
            {
                ListaDeEquipasSub8[i].Logotipo = Resources.Load<Sprite>("Clubes/CF Uniao");

            }
            else if (ListaDeEquipasSub8[i].Nome.ToLower().Contains("ria de guimar"))
            {
                ListaDeEquipasSub8[i].Logotipo = Resources.Load<Sprite>("Clubes/SC Vitoria de Guimaraes");
            }
            else
            {
                ListaDeEquipasSub8[i].Logotipo = Resources.Load<Sprite>("Clubes/" + ListaDeEquipasSub8[i].Nome);
            }
        }
        // Sets the sub-8 readiness flag only after every crest has been assigned, then lets
        // FezLoadingDeTudo check the overall load state.
        TemSub8Equipas = true;
        FezLoadingDeTudo();
    }
    /// <summary>
    /// Same crest lookup as GetImageLogotipoSub8, applied to ListaDeEquipasSub10. The fragment list
    /// is repeated here, so a change to the mapping has to be made in all three methods.
    /// </summary>
    public void GetImageLogotipoSub10()
    {

        for (int i = 0; i < ListaDeEquipasSub10.Length; i++)
        {
            if (ListaDeEquipasSub10[i].Nome.ToLower().Contains("o vicente"))
            {
                ListaDeEquipasSub10[i].Logotipo = Resources.Load<Sprite>("Clubes/ACD Sao Vicente");
            }
            else if (ListaDeEquipasSub10[i].Nome.ToLower().Contains("cf uni"))
            {
                ListaDeEquipasSub10[i].Logotipo = Resources.Load<Sprite>("Clubes/CF Uniao");

            }
            else if (ListaDeEquipasSub10[i].Nome.ToLower().Contains("ria de guimar"))
            {
                ListaDeEquipasSub10[i].Logotipo = Resources.Load<Sprite>("Clubes/SC Vitoria de Guimaraes");
            }
            else
            {
                ListaDeEquipasSub10[i].Logotipo = Resources.Load<Sprite>("Clubes/" + ListaDeEquipasSub10[i].Nome);
            }
        }
        // Marks sub-10 teams as loaded and calls FezLoadingDeTudo.
        TemSub10Equipas = true;
        FezLoadingDeTudo();
    }
    /// <summary>
    /// Same crest lookup for ListaDeEquipasSub12. It ends by setting TemSub12Equipas and calling
    /// FezLoadingDeTudo.
    /// </summary>
    public void GetImageLogotipoSub12()
    {

        for (int i = 0; i < ListaDeEquipasSub12.Length; i++)
        {
            if (ListaDeEquipasSub12[i].Nome.ToLower().Contains("o vicente"))
            {
                ListaDeEquipasSub12[i].Logotipo = Resources.Load<Sprite>("Clubes/ACD Sao Vicente");
            }
            else if (ListaDeEquipasSub12[i].Nome.ToLower().Contains("cf uni"))
            {
                ListaDeEquipasSub12[i].Logotipo = Resources.Load<Sprite>("Clubes/CF Uniao");

            }
            else if (ListaDeEquipasSub12[i].Nome.ToLower().Contains("ria de guimar"))
            {
                ListaDeEquipasSub12[i].Logotipo = Resources.Load<Sprite>("Clubes/SC Vitoria de Guimaraes");
            }
            else
            {
                ListaDeEquipasSub12[i].Logotipo = Resources.Load<Sprite>("Clubes/" + ListaDeEquipasSub12[i].Nome);
            }
        }
        TemSub12Equipas = true;
        FezLoadingDeTudo();
    }
    public void CreateListeOfTeam()
    {
        // Picks the source array from Competicoes.EscalaoEscolhido. Any value other than "sub-8"
        // or "sub-10", including null, selects the sub-12 list.
        if (Competicoes.EscalaoEscolhido == "sub-8")
        {
            Temp_ListaDeEquipas = ListaDeEquipasSub8;
        }
        else if (Competicoes.EscalaoEscolhido == "sub-10")
        {
            Temp_ListaDeEquipas = ListaDeEquipasSub10;
        }
        else
        {
            Temp_ListaDeEquipas = ListaDeEquipasSub12;
        }
        // Old rows are destroyed before the tracking list is cleared. Clearing first would lose
        // the references and leave the old rows in the scroll view.
        DeletePrefabEquipas();//Apaga todos os que se estaver na Scrool view.
        Temp_ListaDeEquipas_PreFab.Clear();

        for (int i = 0; i < Temp_ListaDeEquipas.Length; i++)//Lê equipa a equipa.
        {
            // Each row is a copy of EquipasMenus.Prefab named by its index. The prefab must have
            // an "anim" child holding "Brazao" and "Text", or Find returns null and the next
            // access throws.
            GameObject instance = Instantiate(EquipasMenus.Prefab);
            instance.name = i.ToString();
            instance.transform.Find("anim").Find("Brazao").GetComponent<Image>().sprite = Temp_ListaDeEquipas[i].Logotipo;
            instance.transform.Find("anim").Find("Text").GetComponent<Text>().text = Temp_ListaDeEquipas[i].Nome;
            // Parenting to the scroll content places the row in the list in array order.
            instance.transform.SetParent(EquipasMenus.Scrool.transform);
            Temp_ListaDeEquipas_PreFab.Add(instance); //Vai acrescentar a lista de PreFabs o novo PreFab criado.
        }

        // Jumps the scroll content to y = 760 on a fresh open. It keeps the current scroll
        // position when Fitacola.VemDeBack says the screen was reached by going back.
        if (!Fitacola.VemDeBack)
        {
            EquipasMenus.Scrool.GetComponent<RectTransform>().anchoredPosition = new Vector2(EquipasMenus.Scrool.GetComponent<RectTransform>().anchoredPosition.x, 760);
        }

        // The flag is cleared on every rebuild, so the scroll position is kept only for the one
        // rebuild that follows a back navigation.
        Fitacola.VemDeBack = false;

    }
    /// <summary>
    /// Unity's Destroy takes effect at the end of the frame. This method doesn't empty
    /// Temp_ListaDeEquipas_PreFab, so calling it twice before a Clear destroys the same objects
    /// again.
    /// </summary>
    public void DeletePrefabEquipas() //Apaga todos os Prefabs que estão no scrool view.
    {
        for (int i = 0; i < Temp_ListaDeEquipas_PreFab.Count; i++)
        {
            Destroy(Temp_ListaDeEquipas_PreFab[i]);
        }
    }

    /// <summary>
    /// Resets the games filter to "Geral", then asks for upcoming games of all three age groups in
    /// the order sub-8, sub-10, sub-12.
    /// </summary>
    public void GetAllJogos()
    {
        JogosMenus.Filtro = "Geral";

        TheCommunicationManager.Get_Proximos_Jogos_fields.competition_id1 = Competicoes.IdSub8;
        TheCommunicationManager.Get_Proximos_Jogos_fields.competition_id2 = Competicoes.IdSub10;
        TheCommunicationManager.Get_Proximos_Jogos_fields.competition_id3 = Competicoes.IdSub12;

        FormFields = new[] { TheCommunicationManager.Get_Proximos_Jogos_fields.competition_id1, TheCommunicationManager.Get_Proximos_Jogos_fields.competition_id2, TheCommunicationManager.Get_Proximos_Jogos_fields.competition_id3 };

        TheCommunicationManager.IEnumerator_CALL(FormFields, "Get_Proximos_Jogos", "Get_Proximos_Jogos_CallBack");
    }
    /// <summary>
    /// Games-screen version of the age-group selector. It styles the JogosMenus tabs and then
    /// rebuilds the calendar instead of the team list.
    /// </summary>
    public void SetJogosSub8()
    {
        ObjectosGerais.BarraDoEscalao.GetComponent<Image>().color = Cores.Sub8;

        JogosMenus.Sub8Botao.GetComponent<BoxCollider2D>().enabled = false;
        JogosMenus.Sub10Botao.GetComponent<BoxCollider2D>().enabled = true;
        JogosMenus.Sub12Botao.GetComponent<BoxCollider2D>().enabled = true;

        JogosMenus.Sub8Texto.GetComponent<Text>().color = Cores.Sub8;
        JogosMenus.Sub10Texto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;
        JogosMenus.Sub12Texto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;

        JogosMenus.Sub8Texto.GetComponent<Text>().font = TipoDeLetra.Bold;
        JogosMenus.Sub10Texto.GetComponent<Text>().font = TipoDeLetra.Regular;
        JogosMenus.Sub12Texto.GetComponent<Text>().font = TipoDeLetra.Regular;

        JogosMenus.Sub8Linha.SetActive(true);
        JogosMenus.Sub10Linha.SetActive(false);
        JogosMenus.Sub12Linha.SetActive(false);

        // Must be set before CreateListeOfCalendario, since the selector's only effect on the data
        // is through this value.
        Competicoes.EscalaoEscolhido = "sub-8";
        CreateListeOfCalendario();
    }
    /// <summary>
    /// Selects sub-10 on the games screen using Cores.Sub10 and the same enable, colour, font and
    /// underline pattern.
    /// </summary>
    public void SetJogosSub10()
    {
        ObjectosGerais.BarraDoEscalao.GetComponent<Image>().color = Cores.Sub10;

        JogosMenus.Sub8Botao.GetComponent<BoxCollider2D>().enabled = true;
        JogosMenus.Sub10Botao.GetComponent<BoxCollider2D>().enabled = false;
        JogosMenus.Sub12Botao.GetComponent<BoxCollider2D>().enabled = true;

        JogosMenus.Sub8Texto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;
        JogosMenus.Sub10Texto.GetComponent<Text>().color = Cores.Sub10;
        JogosMenus.Sub12Texto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;

        JogosMenus.Sub8Texto.GetComponent<Text>().font = TipoDeLetra.Regular;
        JogosMenus.Sub10Texto.GetComponent<Text>().font = TipoDeLetra.Bold;
        JogosMenus.Sub12Texto.GetComponent<Text>().font = TipoDeLetra.Regular;

        JogosMenus.Sub8Linha.SetActive(false);
        JogosMenus.Sub10Linha.SetActive(true);
        JogosMenus.Sub12Linha.SetActive(false);

        Competicoes.EscalaoEscolhido = "sub-10";
        CreateListeOfCalendario();
    }
    /// <summary>
    /// Selects sub-12 on the games screen and rebuilds the calendar for it.
    /// </summary>
    public void SetJogosSub12()
    {
        ObjectosGerais.BarraDoEscalao.GetComponent<Image>().color = Cores.Sub12;

        JogosMenus.Sub8Botao.GetComponent<BoxCollider2D>().enabled = true;
        JogosMenus.Sub10Botao.GetComponent<BoxCollider2D>().enabled = true;
        JogosMenus.Sub12Botao.GetComponent<BoxCollider2D>().enabled = false;

        JogosMenus.Sub8Texto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;
        JogosMenus.Sub10Texto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;
        JogosMenus.Sub12Texto.GetComponent<Text>().color = Cores.Sub12;

        JogosMenus.Sub8Texto.GetComponent<Text>().font = TipoDeLetra.Regular;
        JogosMenus.Sub10Texto.GetComponent<Text>().font = TipoDeLetra.Regular;
        JogosMenus.Sub12Texto.GetComponent<Text>().font = TipoDeLetra.Bold;

        JogosMenus.Sub8Linha.SetActive(false);
        JogosMenus.Sub10Linha.SetActive(false);
        JogosMenus.Sub12Linha.SetActive(true);
        Competicoes.EscalaoEscolhido = "sub-12";
        CreateListeOfCalendario();
    }

    /// <summary>
    /// Returns IdEquipa1 only when team 1 scored strictly fewer goals. A draw such as 2-2 returns
    /// IdEquipa2. int.Parse throws if either goals string isn't a number.
    /// </summary>
    public int EncontraIDDoDerrotado(Calendario _Jogo)
    {
        if (int.Parse(_Jogo.GolosEquipa1) < int.Parse(_Jogo.GolosEquipa2))
        {
            return _Jogo.IdEquipa1;
        }
        return _Jogo.IdEquipa2;
    }
    /// <summary>
    /// Returns IdEquipa1 only when team 1 scored strictly more goals. A draw also returns IdEquipa2
    /// here, so on a draw both this and EncontraIDDoDerrotado give the same id.
    /// </summary>
    public int EncontraIDDoVencedor(Calendario _Jogo)
    {
        if (int.Parse(_Jogo.GolosEquipa1) > int.Parse(_Jogo.GolosEquipa2))
        {
            return _Jogo.IdEquipa1;
        }
        return _Jogo.IdEquipa2;
    }

    /// <summary>
    /// Linear search for a team id in TabelaSub8. It returns the first matching index, or 45 when
    /// no entry has that id.
    /// </summary>
    public int VarreTabelasSub8(int _Id)
    {
        for (int i = 0; i < TabelaSub8.Length; i++)
        {
            if (TabelaSub8[i].EquipaId == _Id)
            {
                return i;
            }
        }
        return 45;
    }
    /// <summary>
    /// Same search over TabelaSub10. A miss returns 45.
    /// </summary>
    public int VarreTabelasSub10(int _Id)
    {
        for (int i = 0; i < TabelaSub10.Length; i++)
        {
            if (TabelaSub10[i].EquipaId == _Id)
            {
                return i;
            }
        }
        return 45;
    }
    /// <summary>
    /// Same search over TabelaSub12. A miss returns 45.
    /// </summary>
    public int VarreTabelasSub12(int _Id)
    {
        for (int i = 0; i < TabelaSub12.Length; i++)
        {
            if (TabelaSub12[i].EquipaId == _Id)
            {
                return i;
            }
        }
        return 45;
    }

    /// <summary>
    /// Orders four standings rows into ResolverPosicoes[0..3]. Each pass picks the best row whose
    /// Nome isn't "-", then marks it taken by setting Nome to "-". Rows are ranked by Pontos, then
    /// DiferencaGolos, then GolosMarcados. Example: rows A (6 points, +2) and B (6 points, +4) put
    /// B first. A full tie keeps the earlier parameter, since only strictly greater values replace
    /// the pick.
    /// </summary>
    public void SorteiaLugar(ListaDeTabelas Equipa1, ListaDeTabelas Equipa2, ListaDeTabelas Equipa3, ListaDeTabelas Equipa4)
    {
        ResolverPosicoes = new ListaDeTabelas[4];

        for (int j = 0; j < 4; j++)
        {
            // If all four rows are already "-", no row is picked, and this new default row is
            // stored for that place.
            ListaDeTabelas Vencedor = new ListaDeTabelas();

            // Starts from the first row still in play, so the comparisons below always measure
            // against a real row when one remains.
            if (Equipa1.Nome != "-") { Vencedor = Equipa1; }
            else if (Equipa2.Nome != "-") { Vencedor = Equipa2; }
            else if (Equipa3.Nome != "-") { Vencedor = Equipa3; }
            else if (Equipa4.Nome != "-") { Vencedor = Equipa4; }

            // Each block replaces the current pick only when this row is strictly better on the
            // first key where the two differ. Comparing the pick with itself changes nothing.
            if (Equipa1.Nome != "-" && Vencedor.Pontos <= Equipa1.Pontos)
            {
                if (Vencedor.Pontos < Equipa1.Pontos)
                {
                    Vencedor = Equipa1;
                }
                else if (Vencedor.DiferencaGolos <= Equipa1.DiferencaGolos)
                {
                    if (Vencedor.DiferencaGolos < Equipa1.DiferencaGolos)
                    {
                        Vencedor = Equipa1;
                    }
                    else if (Vencedor.GolosMarcados < Equipa1.GolosMarcados) { Vencedor = Equipa1; }
                }
            }
            if (Equipa2.Nome != "-" && Vencedor.Pontos <= Equipa2.Pontos)
            {
                if (Vencedor.Pontos < Equipa2.Pontos)
                {
                    Vencedor = Equipa2;
                }
                else if (Vencedor.DiferencaGolos <= Equipa2.DiferencaGolos)
                {
                    if (Vencedor.DiferencaGolos < Equipa2.DiferencaGolos)
                    {
                        Vencedor = Equipa2;
                    }
                    else if (Vencedor.GolosMarcados < Equipa2.GolosMarcados) { Vencedor = Equipa2; }
                }
            }
            if (Equipa3.Nome != "-" && Vencedor.Pontos <= Equipa3.Pontos)
            {
                if (Vencedor.Pontos < Equipa3.Pontos)
                {
                    Vencedor = Equipa3;
                }
                else if (Vencedor.DiferencaGolos <= Equipa3.DiferencaGolos)
                {
                    if (Vencedor.DiferencaGolos < Equipa3.DiferencaGolos)
                    {
                        Vencedor = Equipa3;
                    }
                    else if (Vencedor.GolosMarcados < Equipa3.GolosMarcados) { Vencedor = Equipa3; }
                }
            }
            if (Equipa4.Nome != "-" && Vencedor.Pontos <= Equipa4.Pontos)
            {
                if (Vencedor.Pontos < Equipa4.Pontos)
                {
                    Vencedor = Equipa4;
                }
                else if (Vencedor.DiferencaGolos <= Equipa4.DiferencaGolos)
                {
                    if (Vencedor.DiferencaGolos < Equipa4.DiferencaGolos)
                    {
                        Vencedor = Equipa4;
                    }
                    else if (Vencedor.GolosMarcados < Equipa4.GolosMarcados) { Vencedor = Equipa4; }
                }
            }

            // Removal matches by name and stops at the first match. If two rows share a Nome, only
            // the earlier parameter is cleared.
            if (Equipa1.Nome == Vencedor.Nome) { Equipa1.Nome = "-"; }
            else if (Equipa2.Nome == Vencedor.Nome) { Equipa2.Nome = "-"; }
            else if (Equipa3.Nome == Vencedor.Nome) { Equipa3.Nome = "-"; }
            else if (Equipa4.Nome == Vencedor.Nome) { Equipa4.Nome = "-"; }
            // Stores the pick in place j, so j = 0 holds the top team.
            ResolverPosicoes[j] = Vencedor;
        }
    }
}
