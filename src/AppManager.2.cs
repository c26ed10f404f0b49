/*
 * Switches the home page between its sub-menu panels and restyles the tab header to match the
 * chosen one. Each public SetHomePage method does the same steps. It logs a Firebase Analytics
 * event, shows one panel and hides the five others it lists, and sets the shared title text. It
 * then resets that panel's scrolled content to a fixed position and calls the matching header
 * method. Every header method shown writes the font, color, underline size, underline visibility
 * and collider state of all six tabs, so the last one called fully defines the header. All state
 * is held in AppManager fields such as HomePageMenus, HomePageCabecalho, ObjectosGerais,
 * TipoDeLetra, Cores and DimensionsYtoUnderLine.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;
using Firebase.Analytics;

public partial class AppManager : MonoBehaviour
{
    #region Homepage Functions
    /// <summary>
    /// Shows the Municipio panel. The event is logged under the name SubMenu with the parameter
    /// Homepage set to Municipio. All five sub-menu methods share that event name and parameter
    /// name, so only the parameter value tells them apart in the analytics data.
    /// </summary>
    public void SetHomePageMunicipios()
    {

        //Firebase Analytics
        FirebaseAnalytics.LogEvent("SubMenu", "Homepage", "Municipio");

        //Menus
        HomePageMenus.Sponsers.SetActive(false);
        // Every panel is written explicitly, not just the one that was open before, so the outcome
        // does not depend on the previous selection. Sponsers is switched off here and in each of
        // the other four methods; none of them turns it on.
        HomePageMenus.Municipio.SetActive(true);
        HomePageMenus.Padrinho.SetActive(false);
        HomePageMenus.Regulamento.SetActive(false);
        HomePageMenus.Mapa.SetActive(false);
        HomePageMenus.Turismo.SetActive(false);
        // GetComponent<Text>() returns null if Titulo carries no Text component. The assignment
        // would then throw, and the scroll reset and header update below would not run.
        ObjectosGerais.Titulo.GetComponent<Text>().text = "Município";

        // Keeps the content's current X and forces Y to 535, so the list reopens at the same
        // vertical offset each time instead of where it was left. anchoredPosition is a struct, so
        // it has to be assigned as a new Vector2 rather than by editing .y in place.
        // Transform.Find returns null if the Scroll/Mask/Content path changes, and the
        // GetComponent call would then throw.
        HomePageMenus.Municipio.transform.Find("Scroll/Mask/Content").GetComponent<RectTransform>().anchoredPosition = new Vector2(HomePageMenus.Municipio.transform.Find("Scroll/Mask/Content").GetComponent<RectTransform>().anchoredPosition.x, 535);

        // Runs after the panel switch and styles the header so the Municipio tab appears selected.
        SetHomePageButtonsMunicipioCabecalho();
    }
    /// <summary>
    /// Same sequence as SetHomePageMunicipios, for the Padrinho panel. The event value is Padrinho
    /// and the content is reset to the same Y of 535.
    /// </summary>
    public void SetHomePagePadrinho()
    {
        //Firebase Analytics
        FirebaseAnalytics.LogEvent("SubMenu", "Homepage", "Padrinho");

        //Menus
        HomePageMenus.Sponsers.SetActive(false);
        HomePageMenus.Municipio.SetActive(false);
        HomePageMenus.Padrinho.SetActive(true);
        HomePageMenus.Regulamento.SetActive(false);
        HomePageMenus.Mapa.SetActive(false);
        HomePageMenus.Turismo.SetActive(false);
        ObjectosGerais.Titulo.GetComponent<Text>().text = "Padrinho";

        // Only Y is forced; a horizontal offset the Padrinho content may have had is kept as it
        // is.
        HomePageMenus.Padrinho.transform.Find("Scroll/Mask/Content").GetComponent<RectTransform>().anchoredPosition = new Vector2(HomePageMenus.Padrinho.transform.Find("Scroll/Mask/Content").GetComponent<RectTransform>().anchoredPosition.x, 535);

        SetHomePageButtonsPadrinhoCabecalho();
    }
    /// <summary>
    /// Same sequence for the Regulamento panel, but its content is reset to Y 782.9 rather than
    /// 535.
    /// </summary>
    public void SetHomePageRegulamento()
    {
        //Firebase Analytics
        FirebaseAnalytics.LogEvent("SubMenu", "Homepage", "Regulamento");

        //Menus
        HomePageMenus.Sponsers.SetActive(false);
        HomePageMenus.Municipio.SetActive(false);
        HomePageMenus.Padrinho.SetActive(false);
        HomePageMenus.Regulamento.SetActive(true);
        HomePageMenus.Mapa.SetActive(false);
        HomePageMenus.Turismo.SetActive(false);
        ObjectosGerais.Titulo.GetComponent<Text>().text = "Regulamento";

        // This panel's reset value differs from Municipio and Padrinho, so each panel's value has
        // to be checked on its own if its content layout changes.
        HomePageMenus.Regulamento.transform.Find("Scroll/Mask/Content").GetComponent<RectTransform>().anchoredPosition = new Vector2(HomePageMenus.Regulamento.transform.Find("Scroll/Mask/Content").GetComponent<RectTransform>().anchoredPosition.x, 782.9f);

        SetHomePageButtonsRegulamentoCabecalho();
    }
    /// <summary>
    /// Shows the Mapa panel. It differs from the other sub-menus in how it resets its scroll, as
    /// noted below.
    /// </summary>
    public void SetHomePageMapa()
    {
        //Firebase Analytics
        FirebaseAnalytics.LogEvent("SubMenu", "Homepage", "Mapa");

        //Menus
        HomePageMenus.Sponsers.SetActive(false);
        HomePageMenus.Municipio.SetActive(false);
        HomePageMenus.Padrinho.SetActive(false);
        HomePageMenus.Regulamento.SetActive(false);
        HomePageMenus.Mapa.SetActive(true);
        HomePageMenus.Turismo.SetActive(false);
        ObjectosGerais.Titulo.GetComponent<Text>().text = "Mapa";

        // Here the roles are swapped: the current Y is kept and X is forced to -154.33. It is the
        // only reset in this file that moves content horizontally.
        HomePageMenus.Mapa.transform.Find("Scroll/Mask/Content").GetComponent<RectTransform>().anchoredPosition = new Vector2(-154.33f, HomePageMenus.Mapa.transform.Find("Scroll/Mask/Content").GetComponent<RectTransform>().anchoredPosition.y);

        SetHomePageButtonsMapaCabecalho();
    }
    /// <summary>
    /// Shows the Turismo panel and logs Turismo as the parameter value. Its content goes back to Y
    /// 782.9, the same value Regulamento uses.
    /// </summary>
    public void SetHomePageTourismo()
    {
        //Firebase Analytics
        FirebaseAnalytics.LogEvent("SubMenu", "Homepage", "Turismo");

        //Menus
        HomePageMenus.Sponsers.SetActive(false);
        HomePageMenus.Municipio.SetActive(false);
        HomePageMenus.Padrinho.SetActive(false);
        HomePageMenus.Regulamento.SetActive(false);
        HomePageMenus.Mapa.SetActive(false);
        HomePageMenus.Turismo.SetActive(true);
        ObjectosGerais.Titulo.GetComponent<Text>().text = "Turismo";

        HomePageMenus.Turismo.transform.Find("Scroll/Mask/Content").GetComponent<RectTransform>().anchoredPosition = new Vector2(HomePageMenus.Turismo.transform.Find("Scroll/Mask/Content").GetComponent<RectTransform>().anchoredPosition.x, 782.9f);

        SetHomePageButtonsTourismoCabecalho();
    }

    /// <summary>
    /// Selects the Sponsers tab in the header. Sponsers text turns bold with the selected color,
    /// its underline is shown at a fixed width of 130 and its collider is disabled. The other five
    /// tabs get the unselected style. None of the five public methods above calls it.
    /// </summary>
    void SetHomePageButtonsHistoriaCabecalho()
    {
                //LETRAS
        //Sponsers
        HomePageCabecalho.SponsersTexto.GetComponent<Text>().font = TipoDeLetra.Bold;
        HomePageCabecalho.SponsersTexto.GetComponent<Text>().color = Cores.LetrasSelecionadas;
        //Sponsers linha
        HomePageCabecalho.SponsersLinha.GetComponent<RectTransform>().sizeDelta = new Vector2(130, DimensionsYtoUnderLine);
        HomePageCabecalho.SponsersLinha.SetActive(true);

        //Municipio
        HomePageCabecalho.MunicipioTexto.GetComponent<Text>().font = TipoDeLetra.Regular;
        HomePageCabecalho.MunicipioTexto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;
        //Municipio linha
        HomePageCabecalho.MunicipioLinha.GetComponent<RectTransform>().sizeDelta = new Vector2(HomePageCabecalho.MunicipioTexto.GetComponent<RectTransform>().rect.width, DimensionsYtoUnderLine);
        HomePageCabecalho.MunicipioLinha.SetActive(false);

        //Padrinho
        HomePageCabecalho.PadrinhoTexto.GetComponent<Text>().font = TipoDeLetra.Regular;
        HomePageCabecalho.PadrinhoTexto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;
        //Padrinho linha
        HomePageCabecalho.PadrinhoLinha.GetComponent<RectTransform>().sizeDelta = new Vector2(HomePageCabecalho.PadrinhoTexto.GetComponent<RectTransform>().rect.width, DimensionsYtoUnderLine);
        HomePageCabecalho.PadrinhoLinha.SetActive(false);

        //Regulamento
        HomePageCabecalho.RegulamentoTexto.GetComponent<Text>().font = TipoDeLetra.Regular;
        HomePageCabecalho.RegulamentoTexto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;
        //Regulamento linha
        HomePageCabecalho.RegulamentoLinha.GetComponent<RectTransform>().sizeDelta = new Vector2(HomePageCabecalho.RegulamentoTexto.GetComponent<RectTransform>().rect.width, DimensionsYtoUnderLine);
        HomePageCabecalho.RegulamentoLinha.SetActive(false);

        //Mapa
        HomePageCabecalho.MapaTexto.GetComponent<Text>().font = TipoDeLetra.Regular;
        HomePageCabecalho.MapaTexto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;
        //Mapa linha
        HomePageCabecalho.MapaLinha.GetComponent<RectTransform>().sizeDelta = new Vector2(HomePageCabecalho.MapaTexto.GetComponent<RectTransform>().rect.width, DimensionsYtoUnderLine);
        HomePageCabecalho.MapaLinha.SetActive(false);

        //Turismo
        HomePageCabecalho.TurismoTexto.GetComponent<Text>().font = TipoDeLetra.Regular;
        HomePageCabecalho.TurismoTexto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;
        //Turismo linha
        HomePageCabecalho.TurismoLinha.GetComponent<RectTransform>().sizeDelta = new Vector2(HomePageCabecalho.TurismoTexto.GetComponent<RectTransform>().rect.width, DimensionsYtoUnderLine);
        // The same four writes are repeated for every unselected tab: regular font, unselected
        // color, text-width underline and hidden underline.
        HomePageCabecalho.TurismoLinha.SetActive(false);

        //BOTOES
        HomePageCabecalho.SponsersBotao.GetComponent<BoxCollider2D>().enabled = false;
        HomePageCabecalho.MunicipioBotao.GetComponent<BoxCollider2D>().enabled = true;
        HomePageCabecalho.PadrinhoBotao.GetComponent<BoxCollider2D>().enabled = true;
        HomePageCabecalho.RegulamentoBotao.GetComponent<BoxCollider2D>().enabled = true;
        HomePageCabecalho.MapaBotao.GetComponent<BoxCollider2D>().enabled = true;
        HomePageCabecalho.TurismoBotao.GetComponent<BoxCollider2D>().enabled = true;
    }
    /// <summary>
    /// Selects the Municipio tab: bold selected text, a visible 166-wide underline and a disabled
    /// collider. Every other tab is reset to the unselected style, so calling this after any other
    /// header method fully replaces the previous selection.
    /// </summary>
    void SetHomePageButtonsMunicipioCabecalho()
    {
        //LETRAS
        //Sponsers
        HomePageCabecalho.SponsersTexto.GetComponent<Text>().font = TipoDeLetra.Regular;
        HomePageCabecalho.SponsersTexto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;
        //Sponsers linha
        HomePageCabecalho.SponsersLinha.GetComponent<RectTransform>().sizeDelta = new Vector2(HomePageCabecalho.SponsersTexto.GetComponent<RectTransform>().rect.width, DimensionsYtoUnderLine);
        HomePageCabecalho.SponsersLinha.SetActive(false);

        //Municipio
        HomePageCabecalho.MunicipioTexto.GetComponent<Text>().font = TipoDeLetra.Bold;
        HomePageCabecalho.MunicipioTexto.GetComponent<Text>().color = Cores.LetrasSelecionadas;
        //Municipio linha
        HomePageCabecalho.MunicipioLinha.GetComponent<RectTransform>().sizeDelta = new Vector2(166, DimensionsYtoUnderLine);
        HomePageCabecalho.MunicipioLinha.SetActive(true);

        //Padrinho
        HomePageCabecalho.PadrinhoTexto.GetComponent<Text>().font = TipoDeLetra.Regular;
        HomePageCabecalho.PadrinhoTexto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;
        //Padrinho linha
        HomePageCabecalho.PadrinhoLinha.GetComponent<RectTransform>().sizeDelta = new Vector2(HomePageCabecalho.PadrinhoTexto.GetComponent<RectTransform>().rect.width, DimensionsYtoUnderLine);
        HomePageCabecalho.PadrinhoLinha.SetActive(false);

        //Regulamento
        HomePageCabecalho.RegulamentoTexto.GetComponent<Text>().font = TipoDeLetra.Regular;
        HomePageCabecalho.RegulamentoTexto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;
        //Regulamento linha
        HomePageCabecalho.RegulamentoLinha.GetComponent<RectTransform>().sizeDelta = new Vector2(HomePageCabecalho.RegulamentoTexto.GetComponent<RectTransform>().rect.width, DimensionsYtoUnderLine);
        HomePageCabecalho.RegulamentoLinha.SetActive(false);

        //Mapa
        HomePageCabecalho.MapaTexto.GetComponent<Text>().font = TipoDeLetra.Regular;
        HomePageCabecalho.MapaTexto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;
        //Mapa linha
        HomePageCabecalho.MapaLinha.GetComponent<RectTransform>().sizeDelta = new Vector2(HomePageCabecalho.MapaTexto.GetComponent<RectTransform>().rect.width, DimensionsYtoUnderLine);
        HomePageCabecalho.MapaLinha.SetActive(false);

        //Turismo
        HomePageCabecalho.TurismoTexto.GetComponent<Text>().font = TipoDeLetra.Regular;
        HomePageCabecalho.TurismoTexto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;
        //Turismo linha
        HomePageCabecalho.TurismoLinha.GetComponent<RectTransform>().sizeDelta = new Vector2(HomePageCabecalho.TurismoTexto.GetComponent<RectTransform>().rect.width, DimensionsYtoUnderLine);
        HomePageCabecalho.TurismoLinha.SetActive(false);

        //BOTOES
        HomePageCabecalho.SponsersBotao.GetComponent<BoxCollider2D>().enabled = true;
        // Municipio's collider is the one disabled here. Sponsers and the remaining four are
        // turned on.
        HomePageCabecalho.MunicipioBotao.GetComponent<BoxCollider2D>().enabled = false;
        HomePageCabecalho.PadrinhoBotao.GetComponent<BoxCollider2D>().enabled = true;
        HomePageCabecalho.RegulamentoBotao.GetComponent<BoxCollider2D>().enabled = true;
        HomePageCabecalho.MapaBotao.GetComponent<BoxCollider2D>().enabled = true;
        HomePageCabecalho.TurismoBotao.GetComponent<BoxCollider2D>().enabled = true;
    }
    /// <summary>
    /// Selects the Padrinho tab with a 154-wide underline. Padrinho is the only tab whose collider
    /// it disables; the other five tabs get the unselected style.
    /// </summary>
    void SetHomePageButtonsPadrinhoCabecalho()
    {
        //LETRAS
        //Sponsers
        HomePageCabecalho.SponsersTexto.GetComponent<Text>().font = TipoDeLetra.Regular;
        HomePageCabecalho.SponsersTexto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;
        //Sponsers linha
        HomePageCabecalho.SponsersLinha.GetComponent<RectTransform>().sizeDelta = new Vector2(HomePageCabecalho.SponsersTexto.GetComponent<RectTransform>().rect.width, DimensionsYtoUnderLine);
        HomePageCabecalho.SponsersLinha.SetActive(false);

        //Municipio
        HomePageCabecalho.MunicipioTexto.GetComponent<Text>().font = TipoDeLetra.Regular;
        HomePageCabecalho.MunicipioTexto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;
        //Municipio linha
        HomePageCabecalho.MunicipioLinha.GetComponent<RectTransform>().sizeDelta = new Vector2(HomePageCabecalho.MunicipioTexto.GetComponent<RectTransform>().rect.width, DimensionsYtoUnderLine);
        HomePageCabecalho.MunicipioLinha.SetActive(false);

        //Padrinho
        HomePageCabecalho.PadrinhoTexto.GetComponent<Text>().font = TipoDeLetra.Bold;
        HomePageCabecalho.PadrinhoTexto.GetComponent<Text>().color = Cores.LetrasSelecionadas;
        //Padrinho linha
        HomePageCabecalho.PadrinhoLinha.GetComponent<RectTransform>().sizeDelta = new Vector2(154, DimensionsYtoUnderLine);
        HomePageCabecalho.PadrinhoLinha.SetActive(true);

        //Regulamento
        HomePageCabecalho.RegulamentoTexto.GetComponent<Text>().font = TipoDeLetra.Regular;
        HomePageCabecalho.RegulamentoTexto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;
        //Regulamento linha
        HomePageCabecalho.RegulamentoLinha.GetComponent<RectTransform>().sizeDelta = new Vector2(HomePageCabecalho.RegulamentoTexto.GetComponent<RectTransform>().rect.width, DimensionsYtoUnderLine);
        HomePageCabecalho.RegulamentoLinha.SetActive(false);

        //Mapa
        HomePageCabecalho.MapaTexto.GetComponent<Text>().font = TipoDeLetra.Regular;
        HomePageCabecalho.MapaTexto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;
        //Mapa linha
        HomePageCabecalho.MapaLinha.GetComponent<RectTransform>().sizeDelta = new Vector2(HomePageCabecalho.MapaTexto.GetComponent<RectTransform>().rect.width, DimensionsYtoUnderLine);
        HomePageCabecalho.MapaLinha.SetActive(false);

        //Turismo
        HomePageCabecalho.TurismoTexto.GetComponent<Text>().font = TipoDeLetra.Regular;
        HomePageCabecalho.TurismoTexto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;
        //Turismo linha
        HomePageCabecalho.TurismoLinha.GetComponent<RectTransform>().sizeDelta = new Vector2(HomePageCabecalho.TurismoTexto.GetComponent<RectTransform>().rect.width, DimensionsYtoUnderLine);
        HomePageCabecalho.TurismoLinha.SetActive(false);

        //BOTOES
        HomePageCabecalho.SponsersBotao.GetComponent<BoxCollider2D>().enabled = true;
        HomePageCabecalho.MunicipioBotao.GetComponent<BoxCollider2D>().enabled = true;
        // Disabling PadrinhoBotao while enabling the rest keeps the header consistent with the
        // Padrinho panel shown by SetHomePagePadrinho.
        HomePageCabecalho.PadrinhoBotao.GetComponent<BoxCollider2D>().enabled = false;
        HomePageCabecalho.RegulamentoBotao.GetComponent<BoxCollider2D>().enabled = true;
        HomePageCabecalho.MapaBotao.GetComponent<BoxCollider2D>().enabled = true;
        HomePageCabecalho.TurismoBotao.GetComponent<BoxCollider2D>().enabled = true;
    }
    /// <summary>
    /// Selects the Regulamento tab. Its 225-wide underline is the widest fixed value in this file,
    /// and RegulamentoBotao's collider is the only one it disables.
    /// </summary>
    void SetHomePageButtonsRegulamentoCabecalho()
    {
        //LETRAS
        //Sponsers
        HomePageCabecalho.SponsersTexto.GetComponent<Text>().font = TipoDeLetra.Regular;
        HomePageCabecalho.SponsersTexto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;
        //Sponsers linha
        HomePageCabecalho.SponsersLinha.GetComponent<RectTransform>().sizeDelta = new Vector2(HomePageCabecalho.SponsersTexto.GetComponent<RectTransform>().rect.width, DimensionsYtoUnderLine);
        HomePageCabecalho.SponsersLinha.SetActive(false);

        //Municipio
        HomePageCabecalho.MunicipioTexto.GetComponent<Text>().font = TipoDeLetra.Regular;
        HomePageCabecalho.MunicipioTexto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;
        //Municipio linha
        HomePageCabecalho.MunicipioLinha.GetComponent<RectTransform>().sizeDelta = new Vector2(HomePageCabecalho.MunicipioTexto.GetComponent<RectTransform>().rect.width, DimensionsYtoUnderLine);
        HomePageCabecalho.MunicipioLinha.SetActive(false);

        //Padrinho
        HomePageCabecalho.PadrinhoTexto.GetComponent<Text>().font = TipoDeLetra.Regular;
        HomePageCabecalho.PadrinhoTexto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;
        //Padrinho linha
        HomePageCabecalho.PadrinhoLinha.GetComponent<RectTransform>().sizeDelta = new Vector2(HomePageCabecalho.PadrinhoTexto.GetComponent<RectTransform>().rect.width, DimensionsYtoUnderLine);
        HomePageCabecalho.PadrinhoLinha.SetActive(false);

        //Regulamento
        HomePageCabecalho.RegulamentoTexto.GetComponent<Text>().font = TipoDeLetra.Bold;
        HomePageCabecalho.RegulamentoTexto.GetComponent<Text>().color = Cores.LetrasSelecionadas;
        //Regulamento linha
        HomePageCabecalho.RegulamentoLinha.GetComponent<RectTransform>().sizeDelta = new Vector2(225, DimensionsYtoUnderLine);
        HomePageCabecalho.RegulamentoLinha.SetActive(true);

        //Mapa
        HomePageCabecalho.MapaTexto.GetComponent<Text>().font = TipoDeLetra.Regular;
        HomePageCabecalho.MapaTexto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;
        //Mapa linha
        HomePageCabecalho.MapaLinha.GetComponent<RectTransform>().sizeDelta = new Vector2(HomePageCabecalho.MapaTexto.GetComponent<RectTransform>().rect.width, DimensionsYtoUnderLine);
        HomePageCabecalho.MapaLinha.SetActive(false);

        //Turismo
        HomePageCabecalho.TurismoTexto.GetComponent<Text>().font = TipoDeLetra.Regular;
        HomePageCabecalho.TurismoTexto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;
        //Turismo linha
        HomePageCabecalho.TurismoLinha.GetComponent<RectTransform>().sizeDelta = new Vector2(HomePageCabecalho.TurismoTexto.GetComponent<RectTransform>().rect.width, DimensionsYtoUnderLine);
        HomePageCabecalho.TurismoLinha.SetActive(false);

        //BOTOES
        HomePageCabecalho.SponsersBotao.GetComponent<BoxCollider2D>().enabled = true;
        HomePageCabecalho.MunicipioBotao.GetComponent<BoxCollider2D>().enabled = true;
        HomePageCabecalho.PadrinhoBotao.GetComponent<BoxCollider2D>().enabled = true;
        // Regulamento's collider is turned off; all five other tab colliders are turned on.
        HomePageCabecalho.RegulamentoBotao.GetComponent<BoxCollider2D>().enabled = false;
        HomePageCabecalho.MapaBotao.GetComponent<BoxCollider2D>().enabled = true;
        HomePageCabecalho.TurismoBotao.GetComponent<BoxCollider2D>().enabled = true;
    }
    /// <summary>
    /// Selects the Mapa tab with a 96-wide underline, the narrowest fixed width in this file. The
    /// other five tabs are reset to the regular font, the unselected color and hidden text-width
    /// underlines.
    /// </summary>
    void SetHomePageButtonsMapaCabecalho()
    {
        //LETRAS
        //Sponsers
        HomePageCabecalho.SponsersTexto.GetComponent<Text>().font = TipoDeLetra.Regular;
        HomePageCabecalho.SponsersTexto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;
        //Sponsers linha
        HomePageCabecalho.SponsersLinha.GetComponent<RectTransform>().sizeDelta = new Vector2(HomePageCabecalho.SponsersTexto.GetComponent<RectTransform>().rect.width, DimensionsYtoUnderLine);
        HomePageCabecalho.SponsersLinha.SetActive(false);

        //Municipio
        HomePageCabecalho.MunicipioTexto.GetComponent<Text>().font = TipoDeLetra.Regular;
        HomePageCabecalho.MunicipioTexto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;
        //Municipio linha
        HomePageCabecalho.MunicipioLinha.GetComponent<RectTransform>().sizeDelta = new Vector2(HomePageCabecalho.MunicipioTexto.GetComponent<RectTransform>().rect.width, DimensionsYtoUnderLine);
        HomePageCabecalho.MunicipioLinha.SetActive(false);

        //Padrinho
        HomePageCabecalho.PadrinhoTexto.GetComponent<Text>().font = TipoDeLetra.Regular;
        HomePageCabecalho.PadrinhoTexto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;
        //Padrinho linha
        HomePageCabecalho.PadrinhoLinha.GetComponent<RectTransform>().sizeDelta = new Vector2(HomePageCabecalho.PadrinhoTexto.GetComponent<RectTransform>().rect.width, DimensionsYtoUnderLine);
        HomePageCabecalho.PadrinhoLinha.SetActive(false);

        //Regulamento
        HomePageCabecalho.RegulamentoTexto.GetComponent<Text>().font = TipoDeLetra.Regular;
        HomePageCabecalho.RegulamentoTexto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;
        //Regulamento linha
        HomePageCabecalho.RegulamentoLinha.GetComponent<RectTransform>().sizeDelta = new Vector2(HomePageCabecalho.RegulamentoTexto.GetComponent<RectTransform>().rect.width, DimensionsYtoUnderLine);
        HomePageCabecalho.RegulamentoLinha.SetActive(false);

        //Mapa
        HomePageCabecalho.MapaTexto.GetComponent<Text>().font = TipoDeLetra.Bold;
        HomePageCabecalho.MapaTexto.GetComponent<Text>().color = Cores.LetrasSelecionadas;
        //Mapa linha
        HomePageCabecalho.MapaLinha.GetComponent<RectTransform>().sizeDelta = new Vector2(96, DimensionsYtoUnderLine);
        HomePageCabecalho.MapaLinha.SetActive(true);

        //Turismo
        HomePageCabecalho.TurismoTexto.GetComponent<Text>().font = TipoDeLetra.Regular;
        HomePageCabecalho.TurismoTexto.GetComponent<Text>().color = Cores.LetrasNaoSelecionadas;
        //Turismo linha
        HomePageCabecalho.TurismoLinha.GetComponent<RectTransform>().sizeDelta = new Vector2(HomePageCabecalho.TurismoTexto.GetComponent<RectTransform>().rect.width, DimensionsYtoUnderLine);
        HomePageCabecalho.TurismoLinha.SetActive(false);

        //BOTOES
        HomePageCabecalho.SponsersBotao.GetComponent<BoxCollider2D>().enabled = true;
        HomePageCabecalho.MunicipioBotao.GetComponent<BoxCollider2D>().enabled = true;
        HomePageCabecalho.PadrinhoBotao.GetComponent<BoxCollider2D>().enabled = true;
        HomePageCabecalho.RegulamentoBotao.GetComponent<BoxCollider2D>().enabled = true;
        // Final step of the selection, following the same pattern as every header method shown:
        // Mapa's collider off and the other five on.
        HomePageCabecalho.MapaBotao.GetComponent<BoxCollider2D>().enabled = false;
        HomePageCabecalho.TurismoBotao.GetComponent<BoxCollider2D>().enabled = true;
    }
    #endregion
}
