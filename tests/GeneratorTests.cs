// Issue 12: the schedule generator (LoadScenes) creates a competition's fixtures on the server.
// Each test starts the server stand-in on data.json with the competitions' fixtures and match
// records taken out (its teams and groups kept), and drives the generator scene as the organiser
// does: type the competition id, press the button, wait.
using System.Text.Json.Nodes;
using TournamentServer;
using Xunit;

public class GeneratorTests
{
    static readonly string[] Top = { "8º vs 7º", "6º vs 5º", "4º vs 3º", "Final", "Jogo de seleções" };

    [Fact]
    public void TwoGroupCompetitionGetsEachPairOnceThenTheBracketAfterTheLastId()
    {
        using AppSession s = Generator(1);
        s.Run("type TextField 1", "tap GetID", "wait");

        string[] bracket = { "Quartos_Final_1", "Quartos_Final_2", "Quartos_Final_3", "Quartos_Final_4",
            "8º a 5º - Jogo 1", "8º a 5º - Jogo 2", "Semi_Final_1", "Semi_Final_2" };
        CheckSchedule(s, 1, lastId: 123, groups: 2, bracket.Concat(Top).ToArray());
    }

    [Fact]
    public void FourGroupCompetitionAddsTheGamesForPlacesSixteenToNine()
    {
        using AppSession s = Generator(3);
        s.Run("type TextField 3", "tap GetID", "wait");

        CheckSchedule(s, 3, lastId: 74, groups: 4, FourGroupBracket);
    }

    static readonly string[] FourGroupBracket = new[] { "Quartos_Final_1", "Quartos_Final_2", "Quartos_Final_3", "Quartos_Final_4",
        "16º a 9º - Jogo 1", "16º a 9º - Jogo 2", "16º a 9º - Jogo 3", "16º a 9º - Jogo 4",
        "16º a 13º - Jogo 1", "16º a 13º - Jogo 2", "12º a 9º - Jogo 1", "12º a 9º - Jogo 2",
        "8º a 5º - Jogo 1", "8º a 5º - Jogo 2", "Semi_Final_1", "Semi_Final_2",
        "16º vs 15º", "14º vs 13º", "12º vs 11º", "10º vs 9º" }.Concat(Top).ToArray();

    [Fact]
    public void ASecondCompetitionInTheSameSessionGetsOnlyItsOwnFixturesAfterTheNewLastId()
    {
        using AppSession s = Generator(1, 2);
        string printed = s.Run("type TextField 1", "tap GetID", "wait", "type TextField 2", "tap GetID", "wait");

        Assert.Empty(Lines(printed, "Create_Horario_DEFAULT_Callback error"));
        CheckSchedule(s, 2, lastId: 148, groups: 4, FourGroupBracket);
    }

    [Theory]
    [InlineData("4")]   // the ads competition: no teams
    [InlineData("abc")] // not a number: the server refuses the request
    public void CompetitionWithoutTeamsOrNonNumericIdCreatesNothing(string id)
    {
        using AppSession s = Generator(1);
        string printed = s.Run("type TextField " + id, "tap GetID", "wait");

        Assert.DoesNotContain("Numero de jogos", printed);
        lock (s.Data.Sync) Assert.Equal(98, s.Data.Fixtures.Count);
    }

    [Fact]
    public void FixturesTheServerRefusesAreLoggedAsFailedUploads()
    {
        using AppSession s = Generator(1);
        // Without team 45 ("A designar") the server refuses the 13 bracket fixtures.
        lock (s.Data.Sync) s.Data.Teams.RemoveAll(t => t.Id == TournamentData.PlaceholderTeamId);

        string printed = s.Run("type TextField 1", "tap GetID", "wait");

        Assert.Equal(13, Lines(printed, "Create_Horario_DEFAULT_Callback error").Count);
        Assert.Equal(12, Lines(printed, "Registo nº ").Count);
        lock (s.Data.Sync) Assert.Equal(12, s.Data.FixturesOf(1).Count());
    }

    /// <summary>
    /// The competition's fixtures on the server: ids lastId+1.. contiguous; first the group games,
    /// round by round (each team once a round, all groups in every round), every pair of a group
    /// meeting exactly once; then the bracket in the given order, all with team 45.
    /// </summary>
    static void CheckSchedule(AppSession s, int competition, int lastId, int groups, string[] bracket)
    {
        List<Fixture> fixtures;
        Dictionary<int, string> groupOf;
        lock (s.Data.Sync)
        {
            fixtures = s.Data.FixturesOf(competition).ToList();
            groupOf = s.Data.GroupedTeamsOf(competition).ToDictionary(t => t.Id, t => t.Grupo);
        }
        int perGroup = groupOf.Count / groups;
        int groupGames = groups * perGroup * (perGroup - 1) / 2;

        Assert.Equal(groupGames + bracket.Length, fixtures.Count);
        Assert.Equal(Enumerable.Range(lastId + 1, fixtures.Count), fixtures.Select(f => f.Id));
        Assert.All(fixtures, f => Assert.Equal(TournamentData.Scheduled, f.Estado));

        List<Fixture> games = fixtures.Take(groupGames).ToList();
        Assert.All(games, f =>
        {
            Assert.Equal(f.Liga, groupOf[f.Equipa1Id]);
            Assert.Equal(f.Liga, groupOf[f.Equipa2Id]);
        });
        var pairs = games.GroupBy(f => (Math.Min(f.Equipa1Id, f.Equipa2Id), Math.Max(f.Equipa1Id, f.Equipa2Id)));
        Assert.Equal(groupGames, pairs.Count());
        Assert.All(pairs, p => Assert.Single(p));
        foreach (var round in games.Chunk(groupOf.Count / 2))
        {
            List<int> sides = round.SelectMany(f => new[] { f.Equipa1Id, f.Equipa2Id }).ToList();
            Assert.Equal(groupOf.Keys.OrderBy(t => t), sides.OrderBy(t => t));
        }

        List<Fixture> rest = fixtures.Skip(groupGames).ToList();
        Assert.Equal(bracket, rest.Select(f => f.Liga));
        Assert.All(rest, f => Assert.Equal((45, 45), (f.Equipa1Id, f.Equipa2Id)));
    }

    static List<string> Lines(string printed, string start) =>
        printed.Split('\n').Where(l => l.StartsWith(start)).ToList();

    /// <summary>
    /// The generator scene against a server holding data.json without the competitions' fixtures
    /// and their match records (from a temp file, removed once the server has read it).
    /// </summary>
    static AppSession Generator(params int[] competitions)
    {
        JsonNode data = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data.json")));
        JsonArray fixtures = data["fixtures"].AsArray();
        HashSet<int> gone = fixtures.Where(f => competitions.Contains((int)f["competition_id"])).Select(f => (int)f["id"]).ToHashSet();
        foreach (JsonNode f in fixtures.Where(f => gone.Contains((int)f["id"])).ToList()) fixtures.Remove(f);
        JsonArray records = data["player_records"].AsArray();
        foreach (JsonNode r in records.Where(r => gone.Contains((int)r["horario_id"])).ToList()) records.Remove(r);
        string path = Path.GetTempFileName();
        try
        {
            File.WriteAllText(path, data.ToJsonString());
            return new AppSession(generator: true, dataPath: path);
        }
        finally { File.Delete(path); }
    }
}
