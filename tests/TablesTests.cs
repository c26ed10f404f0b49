// Issue 9 jobs: group tables, final classification, top scorers and the knockout bracket, as the
// app shows them from the server stand-in (sub-8: fixtures 1-12 groups, 13-16 quarter-finals,
// 19-20 semi-finals, 24 final).
using TournamentServer;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TablesTests
{
    /// <summary>Sets a fixture's teams and score on the server and marks it finished.</summary>
    static void Played(AppSession s, int id, int home, int away, int homeGoals, int awayGoals)
    {
        // Holds the data lock so the fixture's teams, score and finished state all change within
        // one locked block. The tuple assignment sets all four fields in one statement.
        lock (s.Data.Sync)
        {
            Fixture f = s.Data.Fixture(id);
            (f.Equipa1Id, f.Equipa2Id, f.Equipa1Golos, f.Equipa2Golos) = (home, away, homeGoals, awayGoals);
            f.Estado = TournamentData.Finished;
        }
    }

    /// <summary>
    /// Reads the colour of the Icon image under a bracket slot's named side, Casa or Fora. If the
    /// path is wrong, Find returns null and the test fails with a null reference instead of an
    /// assertion.
    /// </summary>
    static Color Tint(GameObject slot, string side) => slot.transform.Find(side + "/Icon").GetComponent<Image>().color;

    [Fact]
    public void GroupTableAndTopScorersFollowAGameFinishedOnTheServer()
    {
        using AppSession s = new AppSession();
        s.Run("tap SetGrupo");
        // Before any new result, Oliveira is fourth after one game: lost 0-3, so 3 against, -3
        // difference and 0 points. The prefix before the colon is the row's index in the panel.
        Assert.Equal("3: 4º | Oliveira FC | 1 | 0 | 0 | 1 | 0 | 3 | -3 | 0", s.Rows("GrupoBSub8")[3]);

        // Oliveira 4-0 Vinhal (fixture 7), all four by Henrique Barros (player 22).
        Played(s, 7, 8, 7, 4, 0);
        // The scorer record is kept apart from the fixture score, so the top-scorer list below
        // needs this call as well as Played.
        lock (s.Data.Sync) s.Data.UpsertPlayerRecord(7, 22, 4, "-");
        // Every assertion below depends on this reload picking up both server changes.
        s.Run("tap Reload");

        // By hand: Pomar 3-0 (3 pts, +3), Oliveira 0-3 and 4-0 (3 pts, +1), Castanheiro 1-1
        // (1 pt, 0), Vinhal 1-1 and 0-4 (1 pt, -4).
        Assert.Equal(new[]
        {
            "0: 1º | Pomar FC | 1 | 1 | 0 | 0 | 3 | 0 | 3 | 3",
            "1: 2º | Oliveira FC | 2 | 1 | 0 | 1 | 4 | 3 | 1 | 3",
            "2: 3º | Castanheiro FC | 1 | 0 | 1 | 0 | 1 | 1 | 0 | 1",
            "3: 4º | Vinhal FC | 2 | 0 | 1 | 1 | 1 | 5 | -4 | 1",
        }, s.Rows("GrupoBSub8"));
        // Once the reload has finished, the loading overlay must be hidden.
        Assert.False(s.App.ObjectosGerais.Loading.activeSelf);

        List<string> scorers = s.Rows("MelhoresMarcadoresSub8");
        // Four goals put Henrique Barros above Afonso Moura's three, and ranks start at 1.
        Assert.Equal("MelhorMarcador(Clone): 1 | Henrique Barros | 4", scorers[0]);
        Assert.Equal("MelhorMarcador(Clone): 2 | Afonso Moura | 3", scorers[1]);
        Transform first = s.App.TabelasMenus.MelhoresMarcadoresSub8.transform.Find("Content").GetChild(0);
        Assert.NotNull(first.Find("Logo").GetComponent<Image>());
        // The first scorer row has a Logo image, and its Fundo background is tinted Ouro.
        Assert.Equal(s.App.Cores.Ouro, first.Find("Fundo").GetComponent<Image>().color);
    }

    [Theory]
    [InlineData(3, "Sub12")]
    [InlineData(1, "Sub8")]
    public void FourGroupTablesFillTheirOwnPanelsInTheServersOrder(int competition, string age)
    {
        using AppSession s = new AppSession(load: false);
        // Sub-8 in four groups: Colina and Ribeira move from A to C, Vinhal and Oliveira from B to D.
        lock (s.Data.Sync)
        {
            // The pattern `Id % 4 is 0 or 3` picks the competition-1 teams whose id leaves 0 or 3
            // mod 4. Of those, the Grupo A teams move to C and all the others to D.
            foreach (Team team in s.Data.Teams.Where(t => t.CompetitionId == 1 && t.Id % 4 is 0 or 3))
            {
                team.Grupo = team.Grupo == "Grupo A" ? "Grupo C" : "Grupo D";
            }
        }
        // For Sub8 the third step is a plain wait. Other ages tap their own SetTabela button so
        // the panels show that age.
        s.Run("wait", "tap SetGrupo", age == "Sub8" ? "wait" : "tap SetTabela" + age);
        List<Standing> standings;
        // The expected rows are the server's own standings, taken in the order it returns them.
        // The test therefore checks the order shown, not the ranking rules.
        lock (s.Data.Sync) standings = s.Data.Standings(competition);
        foreach (string group in new[] { "A", "B", "C", "D" })
        {
            List<string> shown = s.Rows("Grupo" + group + age);
            List<Standing> rows = standings.FindAll(x => x.Grupo == "Grupo " + group);
            Assert.Equal(rows.Count, shown.Count);
            for (int i = 0; i < rows.Count; i++)
            {
                // Team names are looked up by id across both the sub-8 and sub-12 lists.
                string name = s.App.ListaDeEquipasSub8.Concat(s.App.ListaDeEquipasSub12).First(t => t.Id == rows[i].EquipaId).Nome;
                // EndsWith skips the row prefix. The position shown is i + 1 followed by º, so
                // index 0 reads 1º.
                Assert.EndsWith(": " + (i + 1) + "º | " + name + " | " + rows[i].Jogos + " | " + rows[i].Vitorias + " | " +
                    rows[i].Empates + " | " + rows[i].Derrotas + " | " + rows[i].GolosMarcados + " | " + rows[i].GolosSofridos +
                    " | " + rows[i].DiferencaGolos + " | " + rows[i].Pontos, shown[i]);
            }
        }
    }

    [Fact]
    public void FinalClassificationIsHiddenWhileEmptyThenShownByPlaceWithMedals()
    {
        using AppSession s = new AppSession();
        s.Run("tap SetGrupo");
        // With no final places set, the classification panel is inactive and has no rows.
        Assert.False(s.App.TabelasMenus.ClassificacaoSub8.activeSelf);
        Assert.Empty(s.Rows("ClassificacaoSub8"));

        lock (s.Data.Sync)
        {
            // The third argument is the place. Places are set in the order 4, 2, 1, 3, and rows
            // must still come out in order from 1º to 4º.
            s.Data.SetFinalPlace(1, 5, 4);
            s.Data.SetFinalPlace(1, 3, 2);
            s.Data.SetFinalPlace(1, 8, 1);
            s.Data.SetFinalPlace(1, 1, 3);
        }
        s.Run("tap Reload");
        Assert.Equal(new[] { "1: 1º | Oliveira FC", "2: 2º | Colina FC", "3: 3º | Farol FC", "4: 4º | Pomar FC" },
            s.Rows("ClassificacaoSub8"));
        Transform content = s.App.TabelasMenus.ClassificacaoSub8.transform.Find("Content");
        // Places 1 to 3 take the Ouro, Prata and Bronze colours, and place 4 takes FundoPar.
        Color[] expected = { s.App.Cores.Ouro, s.App.Cores.Prata, s.App.Cores.Bronze, s.App.Cores.FundoPar };
        for (int place = 1; place <= 4; place++)
        {
            // Each row is found through a child named after its place number.
            Assert.Equal(expected[place - 1], content.Find(place + "/Fundo").GetComponent<Image>().color);
        }
    }

    [Fact]
    public void BracketIsFilledFromTheKnockoutFixturesWithWinnersAndChampion()
    {
        using AppSession s = new AppSession();
        // Quarter-finals 13 to 16 and semi-finals 19 and 20 are finished, while the final, 24,
        // stays unplayed.
        Played(s, 13, 1, 7, 2, 0);
        Played(s, 14, 2, 8, 1, 2);
        Played(s, 15, 3, 6, 3, 1);
        Played(s, 16, 4, 5, 0, 1);
        Played(s, 19, 1, 8, 1, 2);
        Played(s, 20, 3, 5, 1, 0);
        s.Run("tap Reload", "tap SetEliminatoria");
        List<string> bracket = s.Rows("Arvore");
        // The unplayed final shows A designar on both sides with 0 goals, and the champion card
        // shows the competition name.
        Assert.Equal(new[]
        {
            "QuartosFinal1: Farol FC | 2 | Vinhal FC | 0",
            "QuartosFinal2: Moinho FC | 1 | Oliveira FC | 2",
            "QuartosFinal3: Colina FC | 3 | Castanheiro FC | 1",
            "QuartosFinal4: Ribeira FC | 0 | Pomar FC | 1",
            "MeiasFinal1: Farol FC | 1 | Oliveira FC | 2",
            "MeiasFinal2: Colina FC | 1 | Pomar FC | 0",
            "Final: A designar | 0 | A designar | 0",
            "Campeao: Copa Horizonte",
        }, bracket);
        GameObject qf1 = s.App.EliminatoriaMenus.QuartosFinal1, qf2 = s.App.EliminatoriaMenus.QuartosFinal2;
        // In QF1 the home side won 2-0 and in QF2 the away side won 2-1. The winner's icon is
        // tinted Ganhou and the loser's Branco.
        Assert.Equal(s.App.Cores.Ganhou, Tint(qf1, "Casa"));
        Assert.Equal(s.App.Cores.Branco, Tint(qf1, "Fora"));
        Assert.Equal(s.App.Cores.Branco, Tint(qf2, "Casa"));
        Assert.Equal(s.App.Cores.Ganhou, Tint(qf2, "Fora"));

        // The final, won away: the champion card names the away side.
        Played(s, 24, 8, 3, 1, 3);
        s.Run("tap Reload", "tap SetEliminatoria");
        bracket = s.Rows("Arvore");
        // The away side wins 3-1, so the champion card names Colina and the Fora icon of the final
        // is tinted Ganhou.
        Assert.Contains("Final: Oliveira FC | 1 | Colina FC | 3", bracket);
        Assert.Contains("Campeao: Vencedor Colina FC", bracket);
        Assert.Equal(s.App.Cores.Ganhou, Tint(s.App.EliminatoriaMenus.Final, "Fora"));

        // Another age group shows its own knockout rows, not sub-8's.
        s.Run("tap SetEliminatoriaSub10");
        // The sub-10 knockout fixtures are unplayed here, so its first slot still shows
        // placeholders.
        Assert.Equal("QuartosFinal1: A designar | 0 | A designar | 0", s.Rows("Arvore")[0]);
        Assert.Contains("Campeao: Copa Horizonte", s.Rows("Arvore"));
    }
}
