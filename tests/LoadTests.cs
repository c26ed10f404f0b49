// Jobs: the first load, reload, try-again and the error windows.
using System.Text.Json.Nodes;
using TournamentServer;
using UnityEngine;
using Xunit;

public class LoadTests
{
    [Fact]
    public void FirstLoadFillsTheListsFromTheServerAndHidesTheOverlay()
    {
        using AppSession s = new AppSession();
        // The overlay is already hidden once the session is built, so construction waits for the
        // first load to finish.
        Assert.False(s.App.ObjectosGerais.Loading.activeSelf);
        Assert.Contains("Farol FC", s.Run("tap SetEquipa", "show"));
        Assert.Equal(8, s.Rows("ListaEquipas").Count);
        s.Run("tap SetGrupo");
        // Rows read as "index: cells joined by |". Row 0 is the group's first place.
        Assert.Equal("0: 1º | Farol FC | 2 | 2 | 0 | 0 | 6 | 3 | 3 | 6", s.Rows("GrupoASub8")[0]);
    }

    [Fact]
    public void ReloadShowsAScoreChangedOnTheServer()
    {
        using AppSession s = new AppSession();
        s.Run("tap SetGrupo");
        // The score is changed directly in the server's data under its lock, with no request from
        // the app.
        lock (s.Data.Sync)
        {
            Fixture game = s.Data.Fixture(9);
            game.Equipa1Golos = 5;
            game.Estado = TournamentData.Finished;
        }
        // Before Reload the row still differs, so the app does not pick up server changes by
        // itself.
        Assert.NotEqual("1: 2º | Moinho FC | 3 | 1 | 1 | 1 | 7 | 4 | 3 | 4", s.Rows("GrupoASub8")[1]);
        s.Run("tap Reload");
        Assert.Equal("1: 2º | Moinho FC | 3 | 1 | 1 | 1 | 7 | 4 | 3 | 4", s.Rows("GrupoASub8")[1]);
    }

    [Fact]
    public void TryAgainAfterAFailedFirstLoadLoadsEverything()
    {
        // The first server has the ads but no group tables, so the first load fails after the
        // ads' logos were counted; try-again, with the tables back, must count them afresh.
        JsonNode data = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data.json")));
        // Blanking every team's grupo leaves the server with no group tables.
        foreach (JsonNode team in data["teams"].AsArray()) team["grupo"] = "";
        string noTables = Path.GetTempFileName();
        File.WriteAllText(noTables, data.ToJsonString());
        using AppSession s = new AppSession(dataPath: noTables);
        // The first load ends on the error overlay rather than the lists.
        Assert.Contains("overlay: ErroLoadingInicial", s.Run("show"));

        s.StopServer();
        s.StartServer();
        s.Run("tap TryAgain", "tap SetGrupo");
        // Scorers and all four group rows appear only if try-again ran the whole load again.
        Assert.NotEmpty(s.Rows("MelhoresMarcadoresSub8"));
        Assert.Equal(4, s.Rows("GrupoASub8").Count);
        Assert.False(s.App.ObjectosGerais.ErroLoadingInicial.activeSelf);
    }

    [Fact]
    public void ClosingAnErrorWindowReopensThePopUpThatFailed()
    {
        using AppSession s = new AppSession();
        // Row 8, player 4 and one added goal leave the player pop-up open with an unsaved change.
        s.Run("tap OpenLogin", "type InputField " + s.Data.Password, "tap VerificaLogin", "tap FechaLogin",
              "tap SetJogo", "tap SetRelatorioDeJogo 8", "tap SelecionarJogadorRelatorio 4", "tap MaisGolosJogadorRelatorio");
        // With the server stopped, every request after this point fails.
        s.StopServer();

        s.Run("tap Reload");
        Assert.True(s.App.ObjectosGerais.ErroActualizar.activeSelf);
        // Closing the reload error only hides the window and reopens nothing.
        s.Run("tap CloseWindow");
        Assert.False(s.App.ObjectosGerais.ErroActualizar.activeSelf);

        s.Run("tap GuardarRelatorioDeJogoJogador");
        Assert.True(s.App.ObjectosGerais.ErroActualizarJogador.activeSelf);
        s.Run("tap CloseWindowErroActualizarJogador");
        // Closing the player-save error brings the player pop-up back, so the edit can be retried.
        Assert.True(s.App.RelatorioDeJogoJogador.PopUpGeral.activeSelf);
        Assert.False(s.App.ObjectosGerais.ErroActualizarJogador.activeSelf);

        s.Run("tap MudarEstadoComecar", "tap FazerOUpdadeEstado");
        Assert.True(s.App.ObjectosGerais.ErroActualizarJogo.activeSelf);
        s.Run("tap CloseWindowErroActualizarJogo");
        // Likewise, closing the state-change error reopens the state pop-up.
        Assert.True(s.App.FolhaDeJogo.PopUpMudaEstadoDeJogo.activeSelf);
    }
}
