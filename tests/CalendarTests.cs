// Issue 8 jobs: the teams of an age group, the calendar with its order and filters, the ads
// between its rows and their clicks reaching the server.
using System.Collections.Generic;
using System.Linq;
using TournamentServer;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CalendarTests
{
    /// <summary>The calendar's game rows ("index: liga | date | home | score or time | away").</summary>
    static List<string> Games(AppSession s) => s.Rows("ListaJogos").Where(r => r.Split('|').Length == 5).ToList();

    static string Name(string row) => row.Substring(0, row.IndexOf(':'));

    static List<Fixture> Fixtures(AppSession s, int competition)
    {
        lock (s.Data.Sync) return s.Data.FixturesOf(competition).ToList();
    }

    [Fact]
    public void TeamsOfAnAgeGroupListWithoutTheSuffixAndATeamRowShowsItsGames()
    {
        using AppSession s = new AppSession();
        s.Run("tap SetEquipa", "tap SetEquipasSub10");
        List<string> teams;
        lock (s.Data.Sync) teams = s.Data.TeamsOf(2).Select(t => t.Nome).ToList();
        List<string> rows = s.Rows("ListaEquipas");
        Assert.Equal(teams.Select((t, i) => i + ": " + t.Replace(" Sub-10", "")), rows);
        Assert.DoesNotContain(rows, r => r.Contains("Sub-"));

        // Tapping the row of a team opens the calendar with that team's games only.
        int team = s.App.ListaDeEquipasSub10[5].Id;
        s.Run("tap SelecionaEquipaParaJogos 5");
        Assert.True(s.App.Menus.Jogos.activeSelf);
        List<Fixture> fixtures = Fixtures(s, 2);
        IEnumerable<string> played = Enumerable.Range(0, fixtures.Count)
            .Where(i => fixtures[i].Equipa1Id == team || fixtures[i].Equipa2Id == team).Select(i => i.ToString());
        Assert.Equal(played.OrderBy(n => n), Games(s).Select(Name).OrderBy(n => n));

        // The calendar's footer button shows every game again.
        s.Run("tap SetJogo");
        Assert.Equal(fixtures.Count, Games(s).Count);
    }

    [Fact]
    public void CalendarListsLiveThenScheduledThenFinishedNewestFirstAndFiltersByGroup()
    {
        using AppSession s = new AppSession();
        s.Run("tap SetJogo", "tap SetJogosSub10");
        List<Fixture> fixtures = Fixtures(s, 2);
        IEnumerable<string> Indexes(string estado) =>
            Enumerable.Range(0, fixtures.Count).Where(i => fixtures[i].Estado == estado).Select(i => i.ToString());
        List<string> games = Games(s);
        Assert.Equal(Indexes(TournamentData.Live).Concat(Indexes(TournamentData.Scheduled))
            .Concat(Indexes(TournamentData.Finished).Reverse()), games.Select(Name));

        // Rows: live with its score, scheduled with its kick-off time, finished with "Terminou";
        // the selection game as Seleção A/B; the state's colour on the row's legend.
        Assert.EndsWith("Oliveira FC | 1 - 0 | Vinhal FC", games[0]);
        Assert.StartsWith("11: Grupo B | ", games[1]);
        Assert.EndsWith("Pomar FC | 14:30 | Castanheiro FC", games[1]);
        Assert.Contains(games, g => g.StartsWith("48: Jogo de seleções |") && g.EndsWith("Seleção A | 16:20 | Seleção B"));
        Assert.Equal("0: Grupo A | Terminou | Farol FC | 1 - 0 | Ribeira FC", games.Last());
        Transform content = s.App.JogosMenus.Content.transform;
        Color Legend(string row) => content.Find(row + "/Legenda").GetComponent<Image>().color;
        Assert.Equal(s.App.Cores.Adecorrer, Legend("10"));
        Assert.Equal(s.App.Cores.Invisivel, Legend("11"));
        Assert.Equal(s.App.Cores.Terminou, Legend("13"));

        // A group's header on the tables page shows that group's games only.
        s.Run("tap SetGrupo", "tap SelecionaTabelaParaJogos Grupo C");
        Assert.True(s.App.Menus.Jogos.activeSelf);
        Assert.Equal(fixtures.Count(f => f.Liga == "Grupo C"), Games(s).Count);
        Assert.All(Games(s), g => Assert.Contains(": Grupo C |", g));

        // Another age group starts unfiltered.
        s.Run("tap SetJogosSub12");
        Assert.Equal("Geral", s.App.JogosMenus.Filtro);
        Assert.Equal(Fixtures(s, 3).Count, Games(s).Count);
    }

    [Fact]
    public void ReloadOnAShorterCalendarAfterALateReportOfAnotherAgeGroupRebuildsAndHidesTheOverlay()
    {
        using AppSession s = new AppSession();
        s.Run("tap SetJogo", "tap SetJogosSub12", "tap SetRelatorioDeJogo 48", "back");
        string output = s.Run("tap SetJogosSub8", "tap Reload");
        Assert.DoesNotContain("Exception", output);
        Assert.False(s.App.ObjectosGerais.Loading.activeSelf);
        Assert.Equal(Fixtures(s, 1).Count, Games(s).Count);
    }

    [Fact]
    public void AnAdFollowsEveryFourthGameAndItsClickReachesTheServer()
    {
        using AppSession s = new AppSession(load: false);
        // The second ad's logo field is the image address alone, without the '|' parts.
        lock (s.Data.Sync) s.Data.Ads[1].Logotipo = "{self}/placeholder.png";
        s.Run("wait", "tap SetJogo");
        List<Ad> ads;
        lock (s.Data.Sync) ads = s.Data.Ads.Where(a => a.CompetitionId == 4).OrderBy(a => a.Id).ToList();

        // Counting carries on across the finished games; the ads take turns in the server's order.
        List<string> rows = s.Rows("ListaJogos");
        int games = 0, shown = 0;
        foreach (string row in rows)
        {
            if (row.Split('|').Length == 5)
            {
                games++;
                continue;
            }
            Assert.Equal(4 * (shown + 1), games);
            Assert.Equal(shown % ads.Count + ": " + ads[shown % ads.Count].Texto, row);
            shown++;
        }
        Assert.Equal(Fixtures(s, 1).Count / 4, shown);
        Image fundo = s.App.JogosMenus.Content.transform.Find("1/Fundo").GetComponent<Image>();
        int rgb = System.Convert.ToInt32(ads[1].Rgb, 16);
        Assert.Equal(new Color((rgb >> 16) / 255f, (rgb >> 8 & 0xFF) / 255f, (rgb & 0xFF) / 255f, 1), fundo.color);

        string output = s.Run("tap ClickPublicidade 1");
        Assert.Contains("OpenURL: " + ads[1].Website, output);
        lock (s.Data.Sync) Assert.Equal(1, s.Data.Ads.Single(a => a.Id == ads[1].Id).Cliques);
    }
}
