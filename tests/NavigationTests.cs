// Issue 7 jobs: footer pages and home sub-menus, swipes through ClickManager, contacts and their
// links, back from the pop-ups and the match report.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class NavigationTests
{
    static string Title(AppSession s) => s.App.ObjectosGerais.Titulo.GetComponent<Text>().text;

    static GameObject[] Pages(AppManager app) => new[]
    {
        app.Menus.HomePage, app.Menus.Equipas, app.Menus.Jogos, app.Menus.Tabela, app.Menus.Eliminatoria, app.Menus.RelatorioJogos,
    };

    static GameObject[] HomeMenus(AppManager app) => new[]
    {
        app.HomePageMenus.Sponsers, app.HomePageMenus.Municipio, app.HomePageMenus.Padrinho,
        app.HomePageMenus.Regulamento, app.HomePageMenus.Mapa, app.HomePageMenus.Turismo,
    };

    static GameObject Shown(GameObject[] objects) => Assert.Single(objects, o => o.activeSelf);

    /// <summary>A finger on ClickManager: began at from, moved dx sideways, ended; a frame each.</summary>
    static void Slide(Vector2 from, float dx)
    {
        Vector2 to = new Vector2(from.x + dx, from.y);
        Input.SetTouch(TouchPhase.Began, from);
        EngineLoop.RunFrame();
        Input.SetTouch(TouchPhase.Moved, to);
        EngineLoop.RunFrame();
        Input.SetTouch(TouchPhase.Ended, to);
        EngineLoop.RunFrame();
        EngineLoop.RunUntilIdle();
    }

    static void LogInAsAdmin(AppSession s) => s.Run("tap OpenLogin", "type InputField apito2026", "tap VerificaLogin", "wait");

    [Fact]
    public void FooterAndHomeSubMenusShowOnePageWithItsTitleBarColliderAndCircle()
    {
        using AppSession s = new AppSession();
        AppManager app = s.App;
        var footer = new (string Tap, GameObject Page, GameObject Button, string Title)[]
        {
            ("SetEquipa", app.Menus.Equipas, app.Rodape.Equipas, "Equipas"),
            ("SetJogo", app.Menus.Jogos, app.Rodape.Jogos, "Calendário"),
            ("SetGrupo", app.Menus.Tabela, app.Rodape.Grupos, "Tabelas"),
            ("SetEliminatoria", app.Menus.Eliminatoria, app.Rodape.Quartos, "Eliminatórias"),
            ("SetHomepage", app.Menus.HomePage, app.Rodape.Homepage, "Município"),
        };
        foreach (var f in footer)
        {
            s.Run("tap " + f.Tap);
            Assert.Same(f.Page, Shown(Pages(app)));
            Assert.Equal(f.Title, Title(s));
            Assert.Equal(f.Page != app.Menus.HomePage, app.ObjectosGerais.BarraDoEscalao.activeSelf);
            foreach (var other in footer)
            {
                // The circle (white icon) marks the open page only; its button is off, except the
                // calendar's, which stays on so a tap shows all games again after a filter.
                Color icon = other.Button.transform.Find("Icon").GetComponent<Image>().color;
                Assert.Equal(other.Button == f.Button ? app.Cores.Branco : app.Cores.Ganhou, icon);
                bool enabled = other.Button.GetComponent<BoxCollider2D>().enabled;
                Assert.Equal(other.Button != f.Button || f.Button == app.Rodape.Jogos, enabled);
            }
        }

        var menus = new (string Tap, GameObject Menu, GameObject Tab, GameObject Line, string Title)[]
        {
            ("SetHomePageHistoria", app.HomePageMenus.Sponsers, app.HomePageCabecalho.SponsersBotao, app.HomePageCabecalho.SponsersLinha, null),
            ("SetHomeMunicipio", app.HomePageMenus.Municipio, app.HomePageCabecalho.MunicipioBotao, app.HomePageCabecalho.MunicipioLinha, "Município"),
            ("SetHomePagePadrinho", app.HomePageMenus.Padrinho, app.HomePageCabecalho.PadrinhoBotao, app.HomePageCabecalho.PadrinhoLinha, "Padrinho"),
            ("SetHomePageRegulamento", app.HomePageMenus.Regulamento, app.HomePageCabecalho.RegulamentoBotao, app.HomePageCabecalho.RegulamentoLinha, "Regulamento"),
            ("SetHomePageMapa", app.HomePageMenus.Mapa, app.HomePageCabecalho.MapaBotao, app.HomePageCabecalho.MapaLinha, "Mapa"),
            ("SetHomePageTourismo", app.HomePageMenus.Turismo, app.HomePageCabecalho.TurismoBotao, app.HomePageCabecalho.TurismoLinha, "Turismo"),
        };
        foreach (var m in menus)
        {
            s.Run("tap " + m.Tap);
            Assert.Same(m.Menu, Shown(HomeMenus(app)));
            if (m.Title != null) Assert.Equal(m.Title, Title(s));
            Assert.Same(m.Line, Assert.Single(menus, o => o.Line.activeSelf).Line);
            Assert.Same(m.Tab, Assert.Single(menus, o => !o.Tab.GetComponent<BoxCollider2D>().enabled).Tab);
        }

        // Back on the home page from the footer, the title is the sub-menu left open.
        s.Run("tap SetEquipa", "tap SetHomepage");
        Assert.Equal("Turismo", Title(s));
    }

    [Fact]
    public void SwipeThroughClickManagerMovesAlongSubMenusAndAgeGroups()
    {
        using AppSession s = new AppSession();
        AppManager app = s.App;
        // Each slide starts on a footer button, which stays touchable on these pages.
        Vector2 footer = app.Rodape.Equipas.transform.position;

        Slide(footer, -250);
        Assert.Same(app.HomePageMenus.Padrinho, Shown(HomeMenus(app)));
        Slide(footer, 250);
        Slide(footer, 250);
        Assert.Same(app.HomePageMenus.Sponsers, Shown(HomeMenus(app)));
        Slide(footer, 250);  // the first sub-menu: nothing further left
        Assert.Same(app.HomePageMenus.Sponsers, Shown(HomeMenus(app)));

        s.Run("tap SetJogo");
        Slide(footer, -250);
        Slide(footer, -250);
        Assert.Equal("sub-12", app.Competicoes.EscalaoEscolhido);
        Assert.True(app.JogosMenus.Sub12Linha.activeSelf);
        Slide(footer, 250);
        Assert.Equal("sub-10", app.Competicoes.EscalaoEscolhido);

        // A short slide on a tab is a tap on it, not a swipe.
        Slide(app.JogosMenus.Sub8Botao.transform.position, 100);
        Assert.Equal("sub-8", app.Competicoes.EscalaoEscolhido);

        // With the contacts panel open, a swipe changes nothing.
        s.Run("tap Contactos");
        Slide(footer, -250);
        Assert.Equal("sub-8", app.Competicoes.EscalaoEscolhido);
        Assert.True(app.Menus.Contactos.activeSelf);
    }

    [Fact]
    public void ContactsOpenOverThePageOpenTheirLinksAndCloseBackToIt()
    {
        using AppSession s = new AppSession();
        AppManager app = s.App;
        s.Run("tap SetEquipa");

        string opened = s.Run("tap Contactos");
        Assert.Contains("Analytics: Geral Menu=AbreContacto", opened);
        Assert.True(app.Menus.Contactos.activeSelf);
        Assert.True(app.Menus.Equipas.activeSelf);
        Assert.Equal("Contactos", Title(s));
        Assert.False(app.ObjectosGerais.BarraDoEscalao.activeSelf);

        Assert.Contains("OpenURL: tel://+351291705600", s.Run("tap CallHospital"));
        Assert.Contains("OpenURL: https://www.google.com/maps/dir//32.8037667,-17.046603/", s.Run("tap GeoPSP"));

        string closed = s.Run("tap Contactos");
        Assert.Contains("Analytics: Geral Menu=FechaContactosBotao", closed);
        Assert.False(app.Menus.Contactos.activeSelf);
        Assert.Same(app.Menus.Equipas, Shown(Pages(app)));
        Assert.Equal("Equipas", Title(s));

        // A footer tap also closes the panel, on the page tapped.
        s.Run("tap Contactos", "tap SetJogo");
        Assert.False(app.Menus.Contactos.activeSelf);
        Assert.Same(app.Menus.Jogos, Shown(Pages(app)));

        // Over the match report, which itself never hides the panel: the clip's event does.
        s.Run("tap SetRelatorioDeJogo 5", "tap Contactos", "tap Contactos");
        Assert.False(app.Menus.Contactos.activeSelf);
        Assert.Same(app.Menus.RelatorioJogos, Shown(Pages(app)));

        // The tourism points open their map and log which one.
        string point = s.Run("tap SetHomepage", "tap SetHomePageTourismo", "tap GeoRotaDaCal");
        Assert.Contains("Analytics: Turismo Ponto=Rota_Da_Cal", point);
        Assert.Contains("OpenURL: https://www.google.pt/maps/place/Rota+da+Cal/", point);
    }

    [Fact]
    public void BackClosesTheStatePopUpThenThePlayerPopUpThenLeavesTheReport()
    {
        using AppSession s = new AppSession();
        AppManager app = s.App;
        LogInAsAdmin(s);
        s.Run("tap SetJogo", "tap SetRelatorioDeJogo 5", "tap SelecionarJogadorRelatorio 5", "tap MudarEstadoComecar");
        Assert.True(app.FolhaDeJogo.PopUpMudaEstadoDeJogo.activeSelf);
        Assert.True(app.RelatorioDeJogoJogador.PopUpGeral.activeSelf);

        s.Run("back");
        Assert.False(app.FolhaDeJogo.PopUpMudaEstadoDeJogo.activeSelf);
        Assert.True(app.RelatorioDeJogoJogador.PopUpGeral.activeSelf);
        s.Run("back");
        Assert.False(app.RelatorioDeJogoJogador.PopUpGeral.activeSelf);
        Assert.Same(app.Menus.RelatorioJogos, Shown(Pages(app)));
        s.Run("back");
        Assert.Same(app.Menus.Jogos, Shown(Pages(app)));
        Assert.Equal("Calendário", Title(s));
        Assert.False(app.ObjectosGerais.Back.activeSelf);

        // Back with nothing to close does nothing.
        s.Run("back");
        Assert.Same(app.Menus.Jogos, Shown(Pages(app)));

        // The header's back button and the report's way back to the calendar.
        s.Run("tap SetRelatorioDeJogo 5", "tap Back");
        Assert.Same(app.Menus.Jogos, Shown(Pages(app)));
        s.Run("tap SetRelatorioDeJogo 5", "tap Desenrrasque");
        Assert.Same(app.Menus.Jogos, Shown(Pages(app)));
        Assert.Equal(25, s.Rows("ListaJogos").Count(r => r.Split('|').Length == 5));
    }
}
