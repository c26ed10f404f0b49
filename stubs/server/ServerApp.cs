// Stand-in for the tournament server that the app's CommunicationManager calls at
// Main_url + <method> (http://cup-server.example/api/communication/<method>). The real server
// cannot be had; this one answers the twenty methods of ../../../shared/server-api.md from the
// in-memory TournamentData loaded from data.json:
//   - POST application/x-www-form-urlencoded, case-sensitive field names, except the GET
//     method Get_Count_Horario_ids;
//   - Get_Password checks the posted password here and answers "true" or "false", never the password;
//   - replies {"result":[...]} with every field a JSON string; writes reply {"result":[]};
//   - failures are HTTP 400 (bad or missing field), 404 (unknown id), 409 (duplicate id).
// Options: --urls (as any ASP.NET Core app), --data <path> (default: data.json beside the assembly).
using System.Globalization;
using System.IO.Compression;
using System.Text.Encodings.Web;
using System.Text.Json;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;

namespace TournamentServer;

/// <summary>A failed request: answered with this HTTP status and a JSON error body.</summary>
public class ApiError(int status, string message) : Exception(message)
{
    /// <summary>
    /// This is the status Post replies with, beside {"error": message}. The shown handlers raise
    /// 400 for a bad or missing field, 404 for an unknown id and 409 for a fixture id already
    /// taken.
    /// </summary>
    public int Status { get; } = status;
}

public static class ServerApp
{
    public const string ApiPrefix = "/api/communication/";
    public const string PlaceholderPath = "/placeholder.png";
    /// <summary>
    /// Logo texts in the data may carry this marker. Self swaps it for the scheme and host the
    /// request arrived on, so image links point back at this server on whatever port it listens.
    /// </summary>
    const string SelfMarker = "{self}";

    static readonly JsonSerializerOptions ReplyFormat = new()
    {
        PropertyNamingPolicy = null,
        Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
    };

    /// <summary>Blank 16x16 transparent PNG served for missing art.</summary>
    public static readonly byte[] PlaceholderPng = MakeBlankPng(16, 16);

    /// <summary>
    /// The app is built but not started here. The data file is loaded once and registered as a
    /// singleton, so every request reads and changes the same TournamentData for the life of the
    /// process.
    /// </summary>
    public static WebApplication Create(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        // Only warnings and above from ASP.NET Core's own log categories are kept, which leaves
        // per-request info lines out of the output.
        builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
        // A --data argument on the command line reaches configuration under the key data. Without
        // it, data.json beside the built assembly is loaded.
        var dataPath = builder.Configuration["data"] ?? Path.Combine(AppContext.BaseDirectory, "data.json");
        builder.Services.AddSingleton(TournamentData.Load(dataPath));

        var app = builder.Build();
        // The placeholder lives at the site root, outside ApiPrefix, and every request gets the
        // same bytes.
        app.MapGet(PlaceholderPath, () => Results.Bytes(PlaceholderPng, "image/png"));
        MapMethods(app);
        return app;
    }

    /// <summary>The address the started app actually listens on, e.g. "http://127.0.0.1:41234".</summary>
    public static string BaseUrl(WebApplication app)
    {
        // This takes the addresses the server reports and keeps only the first. The trailing slash
        // is trimmed so that callers can append ApiPrefix plus a method name directly.
        var addresses = app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>()?.Addresses;
        var first = addresses?.FirstOrDefault() ?? throw new InvalidOperationException("the app is not listening yet");
        return first.TrimEnd('/');
    }

    /// <summary>
    /// This registers the twenty methods, twelve reads and eight writes. Each handler runs under
    /// d.Sync through Get or Post, so one request's changes to the shared data are never seen
    /// half-done by another.
    /// </summary>
    static void MapMethods(WebApplication app)
    {
        // ---- reads ----
        Post(app, "Get_Password", (f, d, req) => new[] { Row(("pass", f.Str("pass") == d.Password ? "true" : "false")) });

        // This is the only GET and it takes no form. Fixtures with ids 3, 7 and 12 give the one
        // row {"id":"12"}; an empty list gives "0".
        Get(app, "Get_Count_Horario_ids", d =>
            new[] { Row(("id", S(d.Fixtures.Count == 0 ? 0 : d.Fixtures.Max(f => f.Id)))) });

        // Teams come out competition by competition in the order Competitions returns. With
        // competition_id1..3 = 2, 2, 5, the repeated 2 is dropped, so each team appears once.
        Post(app, "Get_Teams", (f, d, req) => Competitions(f).SelectMany(c => d.TeamsOf(c)).Select(t => Row(
            ("id", S(t.Id)), ("nome", t.Nome), ("logotipo", Self(t.Logotipo, req)),
            ("excluida", t.Excluida), ("Competition_id", S(t.CompetitionId)))));

        Post(app, "Get_Grupos_Table", (f, d, req) => Competitions(f).SelectMany(c => d.Standings(c)).Select(s =>
        {
            // Each standing's EquipaId must name an existing team. The name, logo and exclusion
            // flag in the row are copied from that team, not from the standing.
            var team = d.Team(s.EquipaId)!;
            return Row(("Competition_id", S(s.CompetitionId)), ("grupo", s.Grupo), ("Team_Name", team.Nome),
                ("Equipas_id", S(s.EquipaId)), ("logotipo", Self(team.Logotipo, req)), ("excluida", team.Excluida),
                ("pontos", S(s.Pontos)), ("jogos", S(s.Jogos)), ("vitorias", S(s.Vitorias)),
                ("empates", S(s.Empates)), ("derrotas", S(s.Derrotas)), ("golos_marcados", S(s.GolosMarcados)),
                ("golos_sofridos", S(s.GolosSofridos)), ("diferenca_golos", S(s.DiferencaGolos)));
        }));

        // This returns every fixture of the requested competitions, group and knockout alike, with
        // id. Get_Elimination_Table gives the same columns without id, and only for fixtures that
        // are not group games.
        Post(app, "Get_Proximos_Jogos", (f, d, req) =>
            Competitions(f).SelectMany(c => d.FixturesOf(c)).Select(x => FixtureRow(d, x, withId: true)));

        Post(app, "Get_Elimination_Table", (f, d, req) => Competitions(f).SelectMany(c => d.FixturesOf(c))
            .Where(x => !x.IsGroupGame).Select(x => FixtureRow(d, x, withId: false)));

        // Places are ordered within each competition, and competitions stay in request order. The
        // excluida flag falls back to "No" when the team id is not found.
        Post(app, "Get_Final_Classification", (f, d, req) => Competitions(f).SelectMany(c =>
            d.FinalClassification.Where(p => p.CompetitionId == c).OrderBy(p => p.Classification)).Select(p => Row(
                ("Competition_id", S(p.CompetitionId)), ("Team_Name", d.TeamName(p.EquipaId)),
                ("Equipa_id", S(p.EquipaId)), ("excluida", d.Team(p.EquipaId)?.Excluida ?? "No"),
                ("classification", S(p.Classification)))));

        Post(app, "Get_All_Equipas_Elementos", (f, d, req) => Competitions(f).SelectMany(c =>
        {
            // Players of team 45 (selection side) are listed under every requested competition.
            var teamIds = d.Teams.Where(t => t.CompetitionId == c || t.Id == TournamentData.PlaceholderTeamId)
                .Select(t => t.Id).ToHashSet();
            // Players are sorted by team and then by id. Competition_id is the requested c rather
            // than anything stored on the player.
            return d.Players.Where(p => teamIds.Contains(p.EquipasId)).OrderBy(p => p.EquipasId).ThenBy(p => p.Id)
                .Select(p => Row(("Competition_id", S(c)), ("Equipas_id", S(p.EquipasId)), ("id", S(p.Id)),
                    ("nome", p.Nome), ("numerocamisola", S(p.Numerocamisola)), ("excluido", p.Excluido)));
        }));

        Post(app, "Select_Relatorio_Jogo", (f, d, req) => Competitions(f).SelectMany(c =>
        {
            var fixtureIds = d.FixturesOf(c).Select(x => x.Id).ToHashSet();
            // Records belong to a competition through their fixture id. A record whose player is
            // unknown reports Equipas_id "0".
            return d.PlayerRecords.Where(r => fixtureIds.Contains(r.HorarioId))
                .OrderBy(r => r.HorarioId).ThenBy(r => r.ElementoId)
                .Select(r => Row(("CUP_Horario_id", S(r.HorarioId)), ("CUP_Elemento_id", S(r.ElementoId)),
                    ("golos", S(r.Golos)), ("cartoes", r.Cartoes),
                    ("Equipas_id", S(d.Player(r.ElementoId)?.EquipasId ?? 0))));
        }));

        Post(app, "Select_Melhor_Marcador", (f, d, req) => Competitions(f).SelectMany(c =>
            d.TopScorers(c).Select(x => Row(("Competition_id", S(c)), ("Nome", x.Player.Nome),
                ("Golos", S(x.Golos)), ("Equipas_id", S(x.Player.EquipasId))))));

        // Unlike the list methods, this reads the single field competition_id, so one call returns
        // one competition's ads, ordered by id.
        Post(app, "Get_Pub_by_competition", (f, d, req) =>
        {
            var c = f.Int("competition_id");
            return d.Ads.Where(a => a.CompetitionId == c).OrderBy(a => a.Id).Select(a => Row(
                ("id", S(a.Id)), ("name", a.Name), ("rgb", a.Rgb), ("texto", a.Texto),
                ("logotipo", Self(a.Logotipo, req)), ("website", a.Website)));
        });

        Post(app, "Get_Teams_For_Horarios_Default", (f, d, req) => d.GroupedTeamsOf(f.Int("competition_id"))
            .Select(t => Row(("Equipas_id", S(t.Id)), ("grupo", t.Grupo))));

        // ---- writes: each replies {"result":[]} ----
        Write(app, "Update_Pub_cliques", (f, d) =>
        {
            // Each call adds exactly one click. The count is kept only in memory and is not part
            // of the rows Get_Pub_by_competition sends.
            var id = f.Int("Pub_id");
            var ad = d.Ads.FirstOrDefault(a => a.Id == id) ?? throw new ApiError(404, $"no ad {id}");
            ad.Cliques++;
        });

        Write(app, "Update_Relatorio_Jogo_Resultado", (f, d) =>
        {
            var fixture = FixtureOf(d, f.Int("Horario_id"));
            // Every field is parsed and checked before the fixture is touched. A bad estado or
            // non-numeric goal count therefore gives 400 with the fixture left as it was, not
            // half-updated.
            int g1 = f.Int("equipa1_golos"), g2 = f.Int("equipa2_golos");
            int fp1 = f.Int("equipa1_fairplay"), fp2 = f.Int("equipa2_fairplay");
            var estado = f.OneOf("estado", TournamentData.States);
            (fixture.Equipa1Golos, fixture.Equipa2Golos) = (g1, g2);
            (fixture.Equipa1Fairplay, fixture.Equipa2Fairplay) = (fp1, fp2);
            fixture.Estado = estado;
        });

        Write(app, "Create_or_Update_Relatorio_Jogo_Elemento", (f, d) =>
        {
            // The fixture and the player must both exist, and cartoes must be one of
            // TournamentData.CardCodes, before UpsertPlayerRecord is called.
            var fixture = FixtureOf(d, f.Int("Horario_id"));
            var playerId = f.Int("Elemento_id");
            if (d.Player(playerId) == null) throw new ApiError(404, $"no player {playerId}");
            int golos = f.Int("golos");
            var cartoes = f.OneOf("cartoes", TournamentData.CardCodes);
            d.UpsertPlayerRecord(fixture.Id, playerId, golos, cartoes);
        });

        Write(app, "Update_Equipas_em_Horarios", (f, d) =>
        {
            var fixture = FixtureOf(d, f.Int("Horario_id"));
            // Both team ids are looked up before either side is assigned. A 404 on Equipa2_id
            // leaves the home team unchanged.
            int home = TeamId(d, f.Int("Equipa1_id")), away = TeamId(d, f.Int("Equipa2_id"));
            (fixture.Equipa1Id, fixture.Equipa2Id) = (home, away);
        });

        Write(app, "Update_Equipa_Casa_em_Horarios", (f, d) =>
        {
            var fixture = FixtureOf(d, f.Int("Horario_id"));
            fixture.Equipa1Id = TeamId(d, f.Int("Equipa1_id"));
        });

        Write(app, "Update_Equipa_Fora_em_Horarios", (f, d) =>
        {
            var fixture = FixtureOf(d, f.Int("Horario_id"));
            fixture.Equipa2Id = TeamId(d, f.Int("Equipa2_id"));
        });

        Write(app, "Create_or_Update_Final_Classification", (f, d) =>
        {
            var competition = CompetitionId(d, f.Int("competition_id"));
            var team = TeamId(d, f.Int("equipa_id"));
            var place = f.Int("classification");
            // Int already rejects negative numbers, so this check only turns away 0.
            if (place < 1) throw new ApiError(400, "classification must be 1 or more");
            d.SetFinalPlace(competition, team, place);
        });

        Write(app, "Create_Horario_DEFAULT", (f, d) =>
        {
            var id = f.Int("id");
            var competition = CompetitionId(d, f.Int("competition_id"));
            var liga = f.Str("liga");
            int home = TeamId(d, f.Int("Equipa1_id")), away = TeamId(d, f.Int("Equipa2_id"));
            // Teams and competition are validated before this duplicate check. An existing id sent
            // with an unknown team therefore gets 404, not 409.
            if (d.Fixture(id) != null) throw new ApiError(409, $"fixture {id} already exists");
            d.Fixtures.Add(new Fixture
            {
                Id = id, CompetitionId = competition, Liga = liga, Equipa1Id = home, Equipa2Id = away,
                Estado = TournamentData.Scheduled,
                DataHora = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture),
            });
        });
    }

    // ---- row building ----

    static string S(int value) => value.ToString(CultureInfo.InvariantCulture);

    /// <summary>
    /// The keys use ordinal comparison. A name given twice keeps its last value instead of
    /// throwing.
    /// </summary>
    static Dictionary<string, string> Row(params (string Name, string Value)[] fields)
    {
        var row = new Dictionary<string, string>(StringComparer.Ordinal);
        foreach (var (name, value) in fields) row[name] = value;
        return row;
    }

    /// <summary>
    /// Competition_id is added first, then id when withId is set, then the fixed columns. Team ids
    /// are sent beside the names, which come from TeamName.
    /// </summary>
    static Dictionary<string, string> FixtureRow(TournamentData d, Fixture x, bool withId)
    {
        var row = Row(("Competition_id", S(x.CompetitionId)));
        if (withId) row["id"] = S(x.Id);
        foreach (var (name, value) in new[]
        {
            ("liga", x.Liga), ("Campo_Name", x.CampoName), ("Equipa1_Name", d.TeamName(x.Equipa1Id)),
            ("Equipa2_Name", d.TeamName(x.Equipa2Id)), ("Equipa1_id", S(x.Equipa1Id)), ("Equipa2_id", S(x.Equipa2Id)),
            ("equipa1_golos", S(x.Equipa1Golos)), ("equipa2_golos", S(x.Equipa2Golos)), ("data_hora", x.DataHora),
            ("Arbitro_Name", x.ArbitroName), ("Estado", x.Estado),
        })
            row[name] = value;
        return row;
    }

    /// <summary>Replaces the "{self}" marker by this request's own scheme://host.</summary>
    static string Self(string text, HttpRequest req) =>
        text.Replace(SelfMarker, $"{req.Scheme}://{req.Host}", StringComparison.Ordinal);

    // ---- lookups that fail the request ----

    static Fixture FixtureOf(TournamentData d, int id) => d.Fixture(id) ?? throw new ApiError(404, $"no fixture {id}");

    /// <summary>
    /// The posted id is returned unchanged once the team is found, so callers store the number they
    /// were sent.
    /// </summary>
    static int TeamId(TournamentData d, int id) => d.Team(id) != null ? id : throw new ApiError(404, $"no team {id}");

    static int CompetitionId(TournamentData d, int id) =>
        d.Competitions.Any(c => c.Id == id) ? id : throw new ApiError(404, $"no competition {id}");

    /// <summary>competition_id1..3 as sent (sub-8, sub-10, sub-12), without repeats, in that order.</summary>
    static List<int> Competitions(Form f) =>
        new[] { f.Int("competition_id1"), f.Int("competition_id2"), f.Int("competition_id3") }.Distinct().ToList();

    // ---- endpoint plumbing ----

    static void Get(WebApplication app, string method, Func<TournamentData, IEnumerable<Dictionary<string, string>>> handler) =>
        app.MapGet(ApiPrefix + method, (TournamentData d) =>
        {
            // ToList runs inside the lock. The handlers build lazy LINQ queries that would
            // otherwise be enumerated during serialization, after the lock is released.
            lock (d.Sync) return Reply(handler(d).ToList());
        });

    static void Post(WebApplication app, string method,
        Func<Form, TournamentData, HttpRequest, IEnumerable<Dictionary<string, string>>> handler) =>
        app.MapPost(ApiPrefix + method, async (HttpRequest req, TournamentData d) =>
        {
            try
            {
                // The body is read before the lock is taken, so a slow upload does not hold up
                // other requests. A request that is not form-encoded fails here with 400.
                var form = await Form.Read(req);
                lock (d.Sync) return Reply(handler(form, d, req).ToList());
            }
            catch (ApiError e)
            {
                // For example, Get_Password without pass answers 400 {"error":"missing field
                // pass"}. Exceptions other than ApiError are not caught here and are left to
                // ASP.NET Core.
                return Results.Json(new Dictionary<string, string> { ["error"] = e.Message }, ReplyFormat, statusCode: e.Status);
            }
        });

    static void Write(WebApplication app, string method, Action<Form, TournamentData> change) =>
        Post(app, method, (f, d, req) =>
        {
            // The change runs inside Post's try and lock, so its ApiError is reported like a
            // read's. The empty array makes the reply {"result":[]}.
            change(f, d);
            return Array.Empty<Dictionary<string, string>>();
        });

    /// <summary>
    /// Every value is already a string, so numbers arrive quoted, for example
    /// {"result":[{"id":"12"}]}.
    /// </summary>
    static IResult Reply(List<Dictionary<string, string>> rows) =>
        Results.Json(new Dictionary<string, List<Dictionary<string, string>>> { ["result"] = rows }, ReplyFormat);

    /// <summary>The posted form fields, looked up by exact (case-sensitive) name.</summary>
    public sealed class Form
    {
        /// <summary>
        /// With ordinal comparison, Pub_id and pub_id count as different fields.
        /// </summary>
        readonly Dictionary<string, string> fields = new(StringComparer.Ordinal);

        public static async Task<Form> Read(HttpRequest req)
        {
            if (!req.HasFormContentType) throw new ApiError(400, "expected a form (application/x-www-form-urlencoded)");
            var form = new Form();
            // A field sent twice is joined with commas by StringValues.ToString, so a=1&a=2 gives
            // "1,2", which Int then rejects.
            foreach (var (name, value) in await req.ReadFormAsync()) form.fields[name] = value.ToString();
            return form;
        }

        public string Str(string name) =>
            fields.TryGetValue(name, out var value) ? value : throw new ApiError(400, $"missing field {name}");

        /// <summary>A non-negative decimal integer field.</summary>
        public int Int(string name)
        {
            var text = Str(name);
            // NumberStyles.None allows digits only, with no sign, spaces or decimal point. So
            // "-1", " 5" and "5.0" give 400, as does any value above int.MaxValue.
            return int.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out var value)
                ? value : throw new ApiError(400, $"field {name} is not a non-negative integer: '{text}'");
        }

        public string OneOf(string name, string[] allowed)
        {
            var text = Str(name);
            // The match against the allowed list is exact and case-sensitive.
            return allowed.Contains(text) ? text : throw new ApiError(400, $"field {name} has an unknown value: '{text}'");
        }
    }

    // ---- placeholder image ----

    static byte[] MakeBlankPng(int width, int height)
    {
        // Each row is filter byte 0 (none) followed by width zeroed RGBA pixels, which is fully
        // transparent. For 16x16 that is 16 × (1 + 64) = 1040 bytes before compression.
        var raw = new byte[height * (1 + width * 4)]; // filter byte 0 + transparent RGBA pixels per row
        using var zipped = new MemoryStream();
        // The zlib stream is disposed at the end of this statement, which flushes its last block
        // and checksum before zipped.ToArray below. leaveOpen keeps zipped usable after that.
        using (var z = new ZLibStream(zipped, CompressionLevel.Optimal, leaveOpen: true)) z.Write(raw);

        // The last three header bytes stay 0, meaning deflate compression, standard filtering and
        // no interlace.
        var header = new byte[13];
        WriteBigEndian(header, 0, (uint)width);
        WriteBigEndian(header, 4, (uint)height);
        header[8] = 8; // bit depth
        header[9] = 6; // colour type RGBA

        using var png = new MemoryStream();
        png.Write(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 0x0D, 0x0A, 0x1A, 0x0A });
        WriteChunk(png, "IHDR", header);
        WriteChunk(png, "IDAT", zipped.ToArray());
        WriteChunk(png, "IEND", Array.Empty<byte>());
        return png.ToArray();
    }

    static void WriteChunk(Stream s, string type, byte[] body)
    {
        // A chunk is a 4-byte length, a 4-byte type, the body and a 4-byte CRC. The length counts
        // the body only, so the empty IEND chunk is 12 bytes in all.
        var chunk = new byte[12 + body.Length];
        WriteBigEndian(chunk, 0, (uint)body.Length);
        for (int i = 0; i < 4; i++) chunk[4 + i] = (byte)type[i];
        body.CopyTo(chunk, 8);
        // The CRC covers the type and body but not the length, hence the span starting at offset 4
        // with length 4 + body.Length.
        WriteBigEndian(chunk, 8 + body.Length, Crc32(chunk.AsSpan(4, 4 + body.Length)));
        s.Write(chunk);
    }

    static void WriteBigEndian(byte[] b, int at, uint v)
    {
        b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v;
    }

    /// <summary>
    /// This is the CRC-32 that PNG uses: reflected polynomial 0xEDB88320, starting at all ones and
    /// inverted at the end. It is computed bit by bit with no lookup table.
    /// </summary>
    static uint Crc32(ReadOnlySpan<byte> data)
    {
        uint crc = 0xFFFFFFFF;
        foreach (var b in data)
        {
            crc ^= b;
            for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
        }
        return ~crc;
    }
}
