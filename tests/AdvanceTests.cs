// Issue 11 jobs: an admin finishes games and AlteraJogos moves the tournament on through the app's
// own writes (Update_Equipa_*_em_Horarios, Create_or_Update_Final_Classification). Earlier results
// are put on the server directly; the game that moves things on is finished in the app, as an
// official does: open the report from the calendar, save player goals, set the state.
// Sub-8 ids: fixtures 1-12 groups (A: teams 1-4, B: 5-8), 13-16 quarter-finals, 17-18 8º a 5º,
// 19-20 semi-finals, 21 8º vs 7º, 22 6º vs 5º, 23 4º vs 3º, 24 final; calendar row = fixture id - 1.
using System.Text.Json;
using TournamentServer;
using Xunit;

public class AdvanceTests
{
    /// <summary>Sets a fixture's teams and score on the server and marks it finished (or not).</summary>
    static void Played(TournamentData d, int id, int home, int away, int homeGoals = 1, int awayGoals = 0, bool finished = true)
    {
        lock (d.Sync)
        {
            Fixture f = d.Fixture(id);
            (f.Equipa1Id, f.Equipa2Id, f.Equipa1Golos, f.Equipa2Golos) = (home, away, homeGoals, awayGoals);
            f.Estado = finished ? TournamentData.Finished : TournamentData.Scheduled;
        }
    }

    /// <summary>Sub-8 played up to the semi-finals: every group game, then the quarter-finals
    /// Farol-Vinhal 2-0, Moinho-Oliveira 1-2, Colina-Castanheiro 3-1, Ribeira-Pomar 0-1.</summary>
    static void QuarterFinalsPlayed(TournamentData d)
    {
        lock (d.Sync)
        {
            foreach (Fixture f in d.FixturesOf(1).Where(f => f.IsGroupGame)) f.Estado = TournamentData.Finished;
        }
        Played(d, 13, 1, 7, 2, 0);
        Played(d, 14, 2, 8, 1, 2);
        Played(d, 15, 3, 6, 3, 1);
        Played(d, 16, 4, 5, 0, 1);
    }

    static (int, int) Sides(AppSession s, int id)
    {
        lock (s.Data.Sync) return (s.Data.Fixture(id).Equipa1Id, s.Data.Fixture(id).Equipa2Id);
    }

    /// <summary>How many admin checks (Get_Password) the server has answered.</summary>
    static int Checks(AppSession s)
    {
        lock (s.Requests) return s.Requests.Count(p => p.EndsWith("/Get_Password"));
    }

    static void LogIn(AppSession s) => s.Run("tap OpenLogin", "type InputField apito2026", "tap VerificaLogin");

    /// <summary>As the official: opens calendar row, saves each (player, goals), finishes the game.</summary>
    static void FinishInApp(AppSession s, int row, params (int Player, int Goals)[] scorers)
    {
        List<string> commands = new List<string> { "tap SetJogo", "tap SetRelatorioDeJogo " + row };
        foreach ((int player, int goals) in scorers)
        {
            commands.Add("tap SelecionarJogadorRelatorio " + player);
            commands.AddRange(Enumerable.Repeat("tap MaisGolosJogadorRelatorio", goals));
            commands.Add("tap GuardarRelatorioDeJogoJogador");
        }
        commands.Add("tap MudarEstadoTerminado");
        commands.Add("tap FazerOUpdadeEstado");
        Assert.DoesNotContain("error:", s.Run(commands.ToArray()));
        Assert.False(s.App.ObjectosGerais.Loading.activeSelf, "the loading overlay stayed up");
    }

    [Fact]
    public void FinishingAGroupsLastGameSeedsTheQuarterFinalsFromItsTable()
    {
        using AppSession s = new AppSession();
        Played(s.Data, 9, 2, 4, 1, 0);   // Moinho 1-0 Ribeira
        Played(s.Data, 7, 8, 7, 2, 0);   // group B started, not finished
        LogIn(s);

        // Colina 0-3 Farol (fixture 10, Afonso Moura 3) ends group A: Farol 9 pts, Moinho and
        // Colina 4 pts and -1 each (Moinho scored 3, Colina 2), Ribeira 0.
        int before = Checks(s);
        FinishInApp(s, 9, (1, 3));
        int checksAfterA = Checks(s) - before;
        Assert.Equal(new[] { (1, 45), (2, 45), (3, 45), (4, 45) }, new[] { Sides(s, 13), Sides(s, 14), Sides(s, 15), Sides(s, 16) });
        s.Run("tap SetEliminatoria");
        Assert.Contains("QuartosFinal2: Moinho FC | 0 | A designar | 0", s.Rows("Arvore"));

        // Group B ends with Vinhal 0-1 Pomar (fixture 12, Simao Serrano): Pomar 7, Castanheiro 5,
        // Oliveira 3, Vinhal 1; B's 4th to 1st go away in quarter-finals 1 to 4.
        Played(s.Data, 8, 5, 6, 1, 1);
        Played(s.Data, 11, 6, 8, 2, 1);
        before = Checks(s);
        FinishInApp(s, 11, (15, 1));
        Assert.Equal(new[] { (1, 7), (2, 8), (3, 6), (4, 5) }, new[] { Sides(s, 13), Sides(s, 14), Sides(s, 15), Sides(s, 16) });
        // The second group's four writes are counted as the first's were: one check once all are done.
        Assert.Equal(checksAfterA, Checks(s) - before);
    }

    [Fact]
    public void FinishedSemiFinalsSendWinnersToTheFinalAndLosersToThirdPlace()
    {
        using AppSession s = new AppSession();
        QuarterFinalsPlayed(s.Data);
        Played(s.Data, 19, 1, 8, 0, 0, finished: false);
        Played(s.Data, 20, 3, 5, 0, 0, finished: false);
        LogIn(s);

        FinishInApp(s, 18, (2, 1), (24, 2));   // Farol 1-2 Oliveira
        Assert.Equal((8, 45), Sides(s, 24));
        Assert.Equal((1, 45), Sides(s, 23));
        FinishInApp(s, 19, (8, 1));            // Colina 1-0 Pomar
        Assert.Equal((8, 3), Sides(s, 24));
        Assert.Equal((1, 5), Sides(s, 23));
        s.Run("tap SetEliminatoria");
        Assert.Contains("Final: Oliveira FC | 0 | Colina FC | 0", s.Rows("Arvore"));
    }

    [Fact]
    public void FinishedThirdPlaceGameAndFinalWriteTheFinalClassification()
    {
        using AppSession s = new AppSession();
        QuarterFinalsPlayed(s.Data);
        Played(s.Data, 19, 1, 8, 1, 2);
        Played(s.Data, 20, 3, 5, 1, 0);
        Played(s.Data, 23, 1, 5, 0, 0, finished: false);
        Played(s.Data, 24, 8, 3, 0, 0, finished: false);
        LogIn(s);

        FinishInApp(s, 22, (1, 3));             // Farol 3-0 Pomar
        FinishInApp(s, 23, (22, 1), (7, 3));    // final: Oliveira 1-3 Colina
        lock (s.Data.Sync)
        {
            Assert.Equal(new[] { (1, 3), (2, 8), (3, 1), (4, 5) }, s.Data.FinalClassification
                .Where(c => c.CompetitionId == 1).OrderBy(c => c.Classification).Select(c => (c.Classification, c.EquipaId)));
        }
        s.Run("tap SetGrupo");
        Assert.Equal(new[] { "1: 1º | Colina FC", "2: 2º | Oliveira FC", "3: 3º | Farol FC", "4: 4º | Pomar FC" },
            s.Rows("ClassificacaoSub8"));
    }

    /// <summary>
    /// Sub-10 with its teams changed by teams, and its fixtures laid out from id 200 as the
    /// schedule generator does: group games, then the knockout and placing games, all "A designar".
    /// </summary>
    static TournamentData SubTenLaidOut(Action<TournamentData, string[]> teams)
    {
        TournamentData d = TournamentData.Load(Path.Combine(AppContext.BaseDirectory, "data.json"));
        string[] groups = { "Grupo A", "Grupo B", "Grupo C", "Grupo D" };
        teams(d, groups);
        d.Fixtures.RemoveAll(f => f.CompetitionId == 2);
        d.PlayerRecords.RemoveAll(r => d.Fixture(r.HorarioId) == null);
        int id = 200;
        void Add(string liga, int home, int away) => d.Fixtures.Add(new Fixture
            { Id = id++, CompetitionId = 2, Liga = liga, Equipa1Id = home, Equipa2Id = away, DataHora = "2026-12-12 09:00:00" });
        foreach (string g in groups)
        {
            List<int> t = d.Teams.Where(x => x.CompetitionId == 2 && x.Grupo == g).Select(x => x.Id).OrderBy(x => x).ToList();
            for (int i = 0; i < t.Count; i++) for (int j = i + 1; j < t.Count; j++) Add(g, t[i], t[j]);
        }
        List<string> knockouts = new List<string> { "Quartos_Final_1", "Quartos_Final_2", "Quartos_Final_3", "Quartos_Final_4" };
        for (int k = 1; k <= 4; k++) knockouts.Add("16º a 9º - Jogo " + k);
        knockouts.AddRange(new[] { "16º a 13º - Jogo 1", "16º a 13º - Jogo 2", "12º a 9º - Jogo 1", "12º a 9º - Jogo 2",
            "8º a 5º - Jogo 1", "8º a 5º - Jogo 2", "Semi_Final_1", "Semi_Final_2" });
        for (int place = d.Teams.Count(t => t.CompetitionId == 2); place >= 4; place -= 2) knockouts.Add(place + "º vs " + (place - 1) + "º");
        knockouts.AddRange(new[] { "Final", "Jogo de seleções" });
        foreach (string liga in knockouts) Add(liga, 45, 45);
        return d;
    }

    /// <summary>These fixtures played: the home side (the lower team id) won 1-0.</summary>
    static void WonByLowerId(TournamentData d, IEnumerable<int> ids)
    {
        foreach (Fixture f in d.Fixtures.Where(f => ids.Contains(f.Id))) (f.Equipa1Golos, f.Estado) = (1, TournamentData.Finished);
    }

    static AppSession Session(TournamentData d)
    {
        string path = Path.GetTempFileName();
        File.WriteAllText(path, JsonSerializer.Serialize(d, TournamentData.FileFormat));
        try { return new AppSession(dataPath: path); }
        finally { File.Delete(path); }
    }

    [Fact]
    public void FourGroupsOfFiveSeedTheirSlotsAndTheListsReload()
    {
        // Sub-10 with a 5th team in each group (20 teams).
        TournamentData d = SubTenLaidOut((data, groups) =>
        {
            for (int g = 0; g < 4; g++)
            {
                data.Teams.Add(new Team { Id = 41 + g, CompetitionId = 2, Nome = "Serra " + g + " FC Sub-10", Logotipo = "escudo.png", Grupo = groups[g] });
            }
        });
        // Group A played but its first game (Farol v Moinho, 9 v 10).
        WonByLowerId(d, Enumerable.Range(201, 9));
        using AppSession s = Session(d);
        LogIn(s);
        s.Run("tap SetJogo", "tap SetJogosSub10");
        FinishInApp(s, 0, (25, 2));   // Farol 2-0 Moinho ends group A: Farol, Moinho, Colina, Ribeira, Serra 0
        // Quarter-finals 1-2 (ids 240-241) and 16º a 9º games 1-2 (ids 244-245) get A's 1st to 4th at home.
        Assert.Equal(new[] { (9, 45), (10, 45), (11, 45), (12, 45) }, new[] { Sides(s, 240), Sides(s, 241), Sides(s, 244), Sides(s, 245) });
        Assert.Equal((45, 45), Sides(s, 242));
        s.Run("tap SetEliminatoria");
        Assert.Contains("QuartosFinal1: Farol FC | 0 | A designar | 0", s.Rows("Arvore"));
    }

    [Fact]
    public void FourGroupsOfThreeSeedTheirThirdsIntoThePlacingGames()
    {
        // Sub-10 without each group's 4th team (12 teams): A 9-11, B 13-15, C 17-19, D 21-23; group
        // games 200-211 (B's last 205, D's last 211, both 1-0 and live), 16º a 9º games 216-219.
        TournamentData d = SubTenLaidOut((data, groups) => data.Teams.RemoveAll(t => t.CompetitionId == 2 && t.Id % 4 == 0));
        WonByLowerId(d, Enumerable.Range(200, 12).Except(new[] { 205, 211 }));
        foreach (Fixture f in d.Fixtures.Where(f => f.Id == 205 || f.Id == 211)) (f.Equipa1Golos, f.Estado) = (1, TournamentData.Live);
        using AppSession s = Session(d);
        LogIn(s);
        s.Run("tap SetJogo", "tap SetJogosSub10");

        FinishInApp(s, 5);   // B: Pomar, Castanheiro, Vinhal; Vinhal (3rd) meets A's 3rd
        Assert.Equal(new[] { (45, 14), (45, 13), (45, 15) }, new[] { Sides(s, 212), Sides(s, 213), Sides(s, 216) });
        FinishInApp(s, 11);  // D: Cerejal, Lameiro, Fontainha; Fontainha (3rd) meets C's 3rd
        Assert.Equal(new[] { (45, 22), (45, 21), (45, 23) }, new[] { Sides(s, 214), Sides(s, 215), Sides(s, 218) });
    }
}
