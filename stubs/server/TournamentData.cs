// Stand-in for the tournament server's database: the tables of ../../../shared/server-api.md §6,
// loaded once from data.json and held in memory (nothing is written back to disk).
// Every read or write of these members must hold the lock on Sync.
using System.Text.Json;

namespace TournamentServer;

public class Competition
{
    public int Id { get; set; }
    public string Name { get; set; } = "";
}

public class Team
{
    public int Id { get; set; }
    /// <summary>0 for team 45 ("A designar"), which belongs to no competition.</summary>
    public int CompetitionId { get; set; }
    public string Nome { get; set; } = "";
    public string Logotipo { get; set; } = "";
    public string Excluida { get; set; } = "No";
    /// <summary>"Grupo A".."Grupo D", or "" when the team is in no group.</summary>
    public string Grupo { get; set; } = "";
}

public class Player
{
    public int Id { get; set; }
    public int EquipasId { get; set; }
    public string Nome { get; set; } = "";
    public int Numerocamisola { get; set; }
    public string Excluido { get; set; } = "No";
}

public class Fixture
{
    public int Id { get; set; }
    public int CompetitionId { get; set; }
    public string Liga { get; set; } = "";
    public int Equipa1Id { get; set; }
    public int Equipa2Id { get; set; }
    public int Equipa1Golos { get; set; }
    public int Equipa2Golos { get; set; }
    public int Equipa1Fairplay { get; set; }
    public int Equipa2Fairplay { get; set; }
    /// <summary>"Por Acontecer", "Acontecendo" or "Ja Aconteceu".</summary>
    public string Estado { get; set; } = TournamentData.Scheduled;
    /// <summary>"yyyy-MM-dd HH:mm:ss".</summary>
    public string DataHora { get; set; } = "";
    public string CampoName { get; set; } = "";
    public string ArbitroName { get; set; } = "";

    public bool IsGroupGame => Liga.StartsWith("Grupo", StringComparison.Ordinal);
}

/// <summary>One player's goals and card in one fixture; at most one per (HorarioId, ElementoId).</summary>
public class PlayerRecord
{
    public int HorarioId { get; set; }
    public int ElementoId { get; set; }
    public int Golos { get; set; }
    /// <summary>"-", "A", "AA", "AV" or "V".</summary>
    public string Cartoes { get; set; } = "-";
}

/// <summary>One team's final place; at most one per (CompetitionId, EquipaId) and per (CompetitionId, Classification).</summary>
public class FinalPlacing
{
    public int CompetitionId { get; set; }
    public int EquipaId { get; set; }
    public int Classification { get; set; }
}

public class Ad
{
    public int Id { get; set; }
    public int CompetitionId { get; set; }
    public string Name { get; set; } = "";
    public string Rgb { get; set; } = "";
    public string Texto { get; set; } = "";
    /// <summary>"a|b|url"; "{self}" in it is replaced by the request's scheme://host when served.</summary>
    public string Logotipo { get; set; } = "";
    public string Website { get; set; } = "";
    public int Cliques { get; set; }
}

/// <summary>One computed row of a group table (Get_Grupos_Table).</summary>
public record Standing(int CompetitionId, string Grupo, int EquipaId, int Jogos, int Vitorias, int Empates,
    int Derrotas, int GolosMarcados, int GolosSofridos)
{
    public int Pontos => 3 * Vitorias + Empates;
    public int DiferencaGolos => GolosMarcados - GolosSofridos;
}

public class TournamentData
{
    public const string Scheduled = "Por Acontecer";
    public const string Live = "Acontecendo";
    public const string Finished = "Ja Aconteceu";
    public const int PlaceholderTeamId = 45;
    public static readonly string[] States = { Scheduled, Live, Finished };
    public static readonly string[] CardCodes = { "-", "A", "AA", "AV", "V" };

    /// <summary>Lock this while reading or changing any member.</summary>
    public readonly object Sync = new();

    public string Password { get; set; } = "";
    public List<Competition> Competitions { get; set; } = new();
    public List<Team> Teams { get; set; } = new();
    public List<Player> Players { get; set; } = new();
    public List<Fixture> Fixtures { get; set; } = new();
    public List<PlayerRecord> PlayerRecords { get; set; } = new();
    public List<FinalPlacing> FinalClassification { get; set; } = new();
    public List<Ad> Ads { get; set; } = new();

    public static readonly JsonSerializerOptions FileFormat = new()
    {
        PropertyNamingPolicy = JsonNamingPolicy.SnakeCaseLower,
        ReadCommentHandling = JsonCommentHandling.Skip,
        AllowTrailingCommas = true,
    };

    public static TournamentData Load(string path)
    {
        var data = JsonSerializer.Deserialize<TournamentData>(File.ReadAllText(path), FileFormat)
                   ?? throw new InvalidDataException($"{path}: empty data file");
        data.Check(path);
        return data;
    }

    void Check(string path)
    {
        void Unique<T>(IEnumerable<T> items, Func<T, object> key, string what)
        {
            var dup = items.GroupBy(key).FirstOrDefault(g => g.Count() > 1);
            if (dup != null) throw new InvalidDataException($"{path}: duplicate {what} {dup.Key}");
        }
        Unique(Teams, t => t.Id, "team id");
        Unique(Players, p => p.Id, "player id");
        Unique(Fixtures, f => f.Id, "fixture id");
        Unique(Ads, a => a.Id, "ad id");
        Unique(PlayerRecords, r => (r.HorarioId, r.ElementoId), "player record");
        Unique(FinalClassification, c => (c.CompetitionId, c.EquipaId), "final placing");
        if (Team(PlaceholderTeamId) == null) throw new InvalidDataException($"{path}: team 45 missing");
        foreach (var f in Fixtures)
            if (Team(f.Equipa1Id) == null || Team(f.Equipa2Id) == null)
                throw new InvalidDataException($"{path}: fixture {f.Id} names an unknown team");
        foreach (var r in PlayerRecords)
            if (Fixture(r.HorarioId) == null || Player(r.ElementoId) == null)
                throw new InvalidDataException($"{path}: player record {r.HorarioId}/{r.ElementoId} is dangling");
    }

    public Team? Team(int id) => Teams.FirstOrDefault(t => t.Id == id);
    public Player? Player(int id) => Players.FirstOrDefault(p => p.Id == id);
    public Fixture? Fixture(int id) => Fixtures.FirstOrDefault(f => f.Id == id);
    public string TeamName(int id) => Team(id)?.Nome ?? "";

    /// <summary>Teams of a competition in Get_Teams order (by nome, then id); never team 45.</summary>
    public IEnumerable<Team> TeamsOf(int competitionId) => Teams
        .Where(t => t.CompetitionId == competitionId && t.Id != PlaceholderTeamId)
        .OrderBy(t => t.Nome, StringComparer.Ordinal).ThenBy(t => t.Id);

    /// <summary>Teams of a competition that are in a group, ordered by group name, then id.</summary>
    public IEnumerable<Team> GroupedTeamsOf(int competitionId) => Teams
        .Where(t => t.CompetitionId == competitionId && t.Id != PlaceholderTeamId && t.Grupo != "")
        .OrderBy(t => t.Grupo, StringComparer.Ordinal).ThenBy(t => t.Id);

    /// <summary>Fixtures of a competition by id ascending.</summary>
    public IEnumerable<Fixture> FixturesOf(int competitionId) =>
        Fixtures.Where(f => f.CompetitionId == competitionId).OrderBy(f => f.Id);

    /// <summary>
    /// Group tables from the finished ("Ja Aconteceu") fixtures whose liga is the group's name:
    /// groups in name order, each ranked by points, goal difference, goals scored (all
    /// descending), then team id. Every grouped team appears, with zeros when it has no games.
    /// </summary>
    public List<Standing> Standings(int competitionId)
    {
        var finished = FixturesOf(competitionId).Where(f => f.Estado == Finished && f.IsGroupGame).ToList();
        var rows = new List<Standing>();
        foreach (var group in GroupedTeamsOf(competitionId).GroupBy(t => t.Grupo))
        {
            var table = group.Select(team =>
            {
                int j = 0, w = 0, d = 0, l = 0, gm = 0, gs = 0;
                foreach (var f in finished.Where(f => f.Liga == group.Key))
                {
                    int mine, theirs;
                    if (f.Equipa1Id == team.Id) (mine, theirs) = (f.Equipa1Golos, f.Equipa2Golos);
                    else if (f.Equipa2Id == team.Id) (mine, theirs) = (f.Equipa2Golos, f.Equipa1Golos);
                    else continue;
                    j++; gm += mine; gs += theirs;
                    if (mine > theirs) w++; else if (mine == theirs) d++; else l++;
                }
                return new Standing(competitionId, group.Key, team.Id, j, w, d, l, gm, gs);
            });
            rows.AddRange(table.OrderByDescending(s => s.Pontos).ThenByDescending(s => s.DiferencaGolos)
                .ThenByDescending(s => s.GolosMarcados).ThenBy(s => s.EquipaId));
        }
        return rows;
    }

    /// <summary>
    /// Goals per player summed over the records of the competition's fixtures (group and
    /// knockout), players with more than 0 goals, most goals first, ties by player id.
    /// </summary>
    public List<(Player Player, int Golos)> TopScorers(int competitionId)
    {
        var fixtureIds = FixturesOf(competitionId).Select(f => f.Id).ToHashSet();
        return PlayerRecords.Where(r => fixtureIds.Contains(r.HorarioId))
            .GroupBy(r => r.ElementoId)
            .Select(g => (Player: Player(g.Key), Golos: g.Sum(r => r.Golos)))
            .Where(x => x.Player != null && x.Golos > 0)
            .Select(x => (x.Player!, x.Golos))
            .OrderByDescending(x => x.Golos).ThenBy(x => x.Item1.Id)
            .ToList();
    }

    /// <summary>Sets or replaces a team's final place, freeing the place from any other team.</summary>
    public void SetFinalPlace(int competitionId, int equipaId, int classification)
    {
        FinalClassification.RemoveAll(c => c.CompetitionId == competitionId &&
                                           (c.EquipaId == equipaId || c.Classification == classification));
        FinalClassification.Add(new FinalPlacing
        { CompetitionId = competitionId, EquipaId = equipaId, Classification = classification });
    }

    /// <summary>Inserts or updates the record of one player in one fixture.</summary>
    public void UpsertPlayerRecord(int horarioId, int elementoId, int golos, string cartoes)
    {
        var rec = PlayerRecords.FirstOrDefault(r => r.HorarioId == horarioId && r.ElementoId == elementoId);
        if (rec == null) PlayerRecords.Add(rec = new PlayerRecord { HorarioId = horarioId, ElementoId = elementoId });
        rec.Golos = golos;
        rec.Cartoes = cartoes;
    }
}
