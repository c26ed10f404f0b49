// Issue jobs: a match report, the admin login, and editing a match (state, players' goals and
// cards, own goals), each through the host's scene against the server stand-in.
// Calendar rows are named by their index in the age group's calendar: sub-8 row 2 = fixture 3
// (Pomar 3-0 Oliveira, player 22 booked), row 5 = fixture 6 (Farol 4-2 Moinho, player 1 with 2
// goals, player 4 with 1 goal and a red), row 8 = fixture 9 (Moinho v Ribeira, not played),
// row 24 = the selection match; sub-12 row 0 = fixture 75 (Farol 1-0 Ribeira, the goal an own goal).
using TournamentServer;
using UnityEngine;
using Xunit;

public class ReportTests
{
    /// <summary>
    /// These login steps are kept as one array and passed whole to Run.
    /// </summary>
    static readonly string[] Login = { "tap OpenLogin", "type InputField apito2026", "tap VerificaLogin", "tap FechaLogin" };

    /// <summary>
    /// The caller owns the returned session and disposes of it with using.
    /// </summary>
    static AppSession AdminSession()
    {
        AppSession s = new AppSession();
        s.Run(Login);
        return s;
    }

    /// <summary>
    /// The result is (home goals, away goals, state). It is copied out under the lock, so later
    /// server changes don't alter it.
    /// </summary>
    static (int, int, string) Fixture(AppSession s, int id)
    {
        lock (s.Data.Sync)
        {
            Fixture f = s.Data.Fixture(id);
            return (f.Equipa1Golos, f.Equipa2Golos, f.Estado);
        }
    }

    static PlayerRecord Record(AppSession s, int fixture, int player)
    {
        lock (s.Data.Sync) return s.Data.PlayerRecords.SingleOrDefault(r => r.HorarioId == fixture && r.ElementoId == player);
    }

    /// <summary>The card codes on a report row, read from the names of its Disciplina children.</summary>
    static string Cards(AppSession s, bool home, string row)
    {
        GameObject list = home ? s.App.FolhaDeJogo.LugarJogadoresCasa : s.App.FolhaDeJogo.LugarJogadoresFora;
        Transform cards = list.transform.Find("Content/" + row + "/Disciplina");
        return cards.gameObject.activeSelf ? cards.GetChild(0).name + cards.GetChild(1).name : "--";
    }

    /// <summary>The squads' outer panel: x, y, width and height.</summary>
    static (float, float, float, float) Panel(AppSession s)
    {
        // Three parents up from the home list is the panel whose rect is measured.
        RectTransform panel = s.App.FolhaDeJogo.LugarJogadoresCasa.transform.parent.parent.parent.GetComponent<RectTransform>();
        return (panel.anchoredPosition.x, panel.anchoredPosition.y, panel.sizeDelta.x, panel.sizeDelta.y);
    }

    [Fact]
    public void OpeningAReportShowsBothTeamsTheScoreAndBothSquadsWithGoalsAndCards()
    {
        using AppSession s = new AppSession();
        string screen = s.Run("tap SetJogo", "tap SetRelatorioDeJogo 2", "show");
        Assert.Contains("title: Relatório", screen);
        Assert.Contains("page: RelatorioJogos | Pomar FC | 3 - 0 | Oliveira FC | Grupo B", screen);
        Assert.Contains("Campo 1 Nuno Farinha", screen);
        // Rows are keyed by player id. A trailing cell appears only for players who scored.
        Assert.Equal(new[] { "13: 1 | Tiago Tavares | 1", "14: 9 | Bento Teixeira | 1", "15: 15 | Simao Serrano | 1" }, s.Rows("FichaDeJogoCasa"));
        Assert.Equal(new[] { "22: 4 | Henrique Barros", "23: 9 | Rafael Camelo", "24: 10 | Lourenco Valente" }, s.Rows("FichaDeJogoFora"));
        Assert.Equal("-A", Cards(s, false, "22"));
        Assert.Equal("--", Cards(s, true, "13"));
    }

    [Fact]
    public void OwnGoalRowShowsOnlyWhereTheScoreExceedsThePlayersGoalsAndTheSelectionMatchNamesItsSides()
    {
        using AppSession s = new AppSession();
        s.Run("tap SetJogo", "tap SetJogosSub12", "tap SetRelatorioDeJogo 0");
        // Fixture 75's only goal was an own goal, so the score exceeds the home players' goals and
        // the row shows. The away side has no such excess and gets no row.
        Assert.Contains("Autogolo: Ribeira FC | 1", s.Rows("FichaDeJogoCasa"));
        Assert.DoesNotContain(s.Rows("FichaDeJogoFora"), r => r.StartsWith("Autogolo"));

        s.Run("tap SetJogo", "tap SetJogosSub8", "tap SetRelatorioDeJogo 5");
        Assert.DoesNotContain(s.Rows("FichaDeJogoCasa").Concat(s.Rows("FichaDeJogoFora")), r => r.StartsWith("Autogolo"));

        string screen = s.Run("tap SetJogo", "tap SetRelatorioDeJogo 24", "show");
        // In place of a score, the selection match shows a time.
        Assert.Contains("page: RelatorioJogos | Seleção A | 12:20 | Seleção B | Jogo de seleções", screen);
    }

    [Fact]
    public void WrongPasswordLeavesReportsReadOnlyAndTheServersPasswordOpensEditing()
    {
        using AppSession s = new AppSession();
        Assert.Contains("Insira a senha correta", s.Run("tap OpenLogin", "type InputField errada", "tap VerificaLogin", "show"));
        Assert.False(s.App.Competicoes.Admin);
        Assert.DoesNotContain(s.App.TheCommunicationManager.Get_Password, p => p.pass == "apito2026");
        string screen = s.Run("tap FechaLogin", "show");
        Assert.Contains("title: Município", screen);
        Assert.Contains("page: HomePage", screen);
        string tries = s.Run("tap SetJogo", "tap SetRelatorioDeJogo 5", "tap SelecionarJogadorRelatorio 1", "tap MudarEstadoComecar", "show");
        // Read-only, the player rows are disabled and the state button is hidden, so no pop-up
        // opens.
        Assert.Contains("FichaDeJogoCasa/Content/1 is disabled", tries);
        Assert.Contains("no visible button MudarEstadoComecar", tries);
        Assert.DoesNotContain("overlay: PopUpGeral", tries);
        // Here the squads' panel is compared in its read-only layout.
        Assert.Equal((540f, -167.2f, 1080f, 1272f), Panel(s));

        Assert.Contains("Senha aceite", s.Run("tap SetHomepage", "tap OpenLogin", "type InputField apito2026", "tap VerificaLogin", "show"));
        Assert.True(s.App.Competicoes.Admin);
        s.Run("tap FechaLogin", "tap SetJogo", "tap SetRelatorioDeJogo 5");
        // As admin, the panel moves up and shrinks to make room for the state bar, while x and
        // width stay the same.
        Assert.Equal((540f, -107.5f, 1080f, 1152.6f), Panel(s));   // up and shorter for the state bar, in place
        Assert.Contains("overlay: PopUpGeral | 2 | Afonso Moura | 2", s.Run("tap SelecionarJogadorRelatorio 1", "show"));
        // Cancelling closes the player pop-up, which lets the state pop-up open next.
        Assert.Contains("overlay: PopUpMudaEstadoDeJogo", s.Run("tap CancelarRelatorioDeJogador", "tap MudarEstadoComecar", "show"));
    }

    [Fact]
    public void AStateChangeIsSentOnlyWhenConfirmedAndTheListsReload()
    {
        using AppSession s = AdminSession();
        s.Run("tap SetJogo", "tap SetRelatorioDeJogo 8", "tap MudarEstadoComecar", "tap CancelaUpdateEstado");
        // After CancelaUpdateEstado the fixture is unchanged, still Scheduled at 0-0.
        Assert.Equal((0, 0, TournamentData.Scheduled), Fixture(s, 9));

        string screen = s.Run("tap MudarEstadoComecar", "tap FazerOUpdadeEstado", "show");
        Assert.Equal((0, 0, TournamentData.Live), Fixture(s, 9));
        // Once the game is live, the report header shows the score in place of the time.
        Assert.Contains("Moinho FC | 0 - 0 | Ribeira FC", screen);
        Assert.DoesNotContain("overlay:", screen);
        s.Run("tap SetJogo");
        // Calendar row 8 shows the new score after the lists reload.
        Assert.Contains(s.Rows("ListaJogos"), r => r.StartsWith("8: Grupo A") && r.EndsWith("Moinho FC | 0 - 0 | Ribeira FC"));
    }

    [Fact]
    public void FinishingAGameAndSchedulingItAgainReachTheServer()
    {
        using AppSession s = AdminSession();
        s.Run("tap SetJogo", "tap SetRelatorioDeJogo 8", "tap MudarEstadoTerminado", "tap FazerOUpdadeEstado", "tap SetJogo");
        Assert.Equal(TournamentData.Finished, Fixture(s, 9).Item3);
        Assert.Contains("8: Grupo A | Terminou | Moinho FC | 0 - 0 | Ribeira FC", s.Rows("ListaJogos"));

        string screen = s.Run("tap SetRelatorioDeJogo 8", "tap MudarEstadoAgendado", "tap FazerOUpdadeEstado", "show");
        Assert.Equal(TournamentData.Scheduled, Fixture(s, 9).Item3);
        // Scheduled again, the header goes back to showing the kick-off time.
        Assert.Contains("Moinho FC | 09:00 | Ribeira FC", screen);
    }

    [Fact]
    public void APlayersGoalsAndCardReachTheServerAndTheTeamScoreRisesByTheGoalsAdded()
    {
        using AppSession s = AdminSession();
        // Player 10 is on fixture 9's away side. The steps add two goals and a yellow, then save.
        s.Run("tap SetJogo", "tap SetRelatorioDeJogo 8", "tap SelecionarJogadorRelatorio 10",
            "tap MaisGolosJogadorRelatorio", "tap MaisGolosJogadorRelatorio", "tap MaisAmareloJogadorRelatorio",
            "tap GuardarRelatorioDeJogoJogador");
        PlayerRecord record = Record(s, 9, 10);
        Assert.Equal((2, "A"), (record.Golos, record.Cartoes));
        Assert.Equal(0, Fixture(s, 9).Item1);
        // Only the away score rises, by exactly the two goals added.
        Assert.Equal(2, Fixture(s, 9).Item2);
        Assert.Contains("10: 5 | Rodrigo Camelo | 2", s.Rows("FichaDeJogoFora"));
        Assert.Equal("-A", Cards(s, false, "10"));
    }

    [Fact]
    public void EditingAPlayerWhoAlreadyScoredChangesTheScoreOnlyByTheGoalsAddedOrRemoved()
    {
        using AppSession s = AdminSession();
        s.Run("tap SetJogo", "tap SetRelatorioDeJogo 5");
        // A card only, on a player with a goal and a red: the score must stay 4-2.
        s.Run("tap SelecionarJogadorRelatorio 4", "tap MaisAmareloJogadorRelatorio", "tap GuardarRelatorioDeJogoJogador");
        // The yellow joins the existing card code and the goal count stays 1.
        Assert.Equal((1, "AV"), (Record(s, 6, 4).Golos, Record(s, 6, 4).Cartoes));
        // The score stays 4-2 because no goals were added.
        Assert.Equal((4, 2), (Fixture(s, 6).Item1, Fixture(s, 6).Item2));

        // One of two goals taken away: 3-2.
        s.Run("tap SelecionarJogadorRelatorio 1", "tap MenosGolosJogadorRelatorio", "tap GuardarRelatorioDeJogoJogador");
        Assert.Equal(1, Record(s, 6, 1).Golos);
        // Removing one goal lowers the home score by one, from 4 to 3.
        Assert.Equal((3, 2), (Fixture(s, 6).Item1, Fixture(s, 6).Item2));
        Assert.Contains("1: 2 | Afonso Moura | 1", s.Rows("FichaDeJogoCasa"));

        // Cancel sends nothing.
        s.Run("tap SelecionarJogadorRelatorio 5", "tap MaisGolosJogadorRelatorio", "tap CancelarRelatorioDeJogador");
        // Cancel left no record for player 5 and no change to the score.
        Assert.Null(Record(s, 6, 5));
        Assert.Equal((3, 2), (Fixture(s, 6).Item1, Fixture(s, 6).Item2));
    }

    [Fact]
    public void SavingOwnGoalsMakesTheScoreThePlayersGoalsPlusTheOwnGoals()
    {
        using AppSession s = AdminSession();
        s.Run("tap SetJogo", "tap SetRelatorioDeJogo 5");
        Assert.Contains("Autogolo: Farol FC | 0", s.Rows("FichaDeJogoFora"));
        s.Run("tap FichaDeJogoFora/Content/Autogolo", "tap MaisGolosJogadorRelatorio", "tap GuardarRelatorioDeJogoJogador");
        // One away own goal raises the away score from 2 to 3.
        Assert.Equal((4, 3), (Fixture(s, 6).Item1, Fixture(s, 6).Item2));
        Assert.Contains("Autogolo: Farol FC | 1", s.Rows("FichaDeJogoFora"));
        lock (s.Data.Sync) Assert.Equal(5, s.Data.PlayerRecords.Count(r => r.HorarioId == 6));

        s.Run("tap SetJogo", "tap SetJogosSub12", "tap SetRelatorioDeJogo 0",
            "tap FichaDeJogoCasa/Content/Autogolo", "tap MenosGolosJogadorRelatorio", "tap GuardarRelatorioDeJogoJogador");
        // Removing fixture 75's only own goal turns 1-0 into 0-0, since no player goals remain.
        Assert.Equal((0, 0), (Fixture(s, 75).Item1, Fixture(s, 75).Item2));
    }
}
