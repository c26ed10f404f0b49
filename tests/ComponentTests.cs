// The small components' jobs, run through the scripts on the engine stand-in.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ComponentTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so this Reset runs before every test and clears
    /// the engine loop that every test in the assembly shares. That shared static state is also why
    /// parallel test runs are turned off.
    /// </summary>
    public ComponentTests() { EngineLoop.Reset(); }

    [Fact]
    public void ModifiersGiveTheCornerRadiusOfTheirShape()
    {
        GameObject image = new GameObject("Image");
        // Here the expected 40 on all four corners is half of the rect's shorter side, 80.
        Assert.Equal(new Vector4(40, 40, 40, 40), image.AddComponent<RoundModifier>().CalculateRadius(new Rect(0, 0, 200, 80)));

        OnlyOneEdgeModifier edge = new GameObject("Edge").AddComponent<OnlyOneEdgeModifier>();
        edge.Radius = 12;
        edge.Side = OnlyOneEdgeModifier.ProceduralImageEdge.Left;
        // The same modifier is reused and only Side changes between the two checks. The 12 lands
        // in the first and fourth components for Left, and in the third and fourth for Bottom.
        Assert.Equal(new Vector4(12, 0, 0, 12), edge.CalculateRadius(new Rect(0, 0, 50, 50)));
        edge.Side = OnlyOneEdgeModifier.ProceduralImageEdge.Bottom;
        Assert.Equal(new Vector4(0, 0, 12, 12), edge.CalculateRadius(new Rect(0, 0, 50, 50)));
    }

    /// <summary>A finger on ClickManager at the button, a frame each: down, then slid to (dx, dy), then lifted.</summary>
    static void Touch(GameObject button, TouchPhase phase, float dx = 0, float dy = 0)
    {
        // The finger is placed at the button's world position plus the offset, so a (0, -300)
        // slide moves it 300 units below the button.
        Vector2 at = button.transform.position;
        Input.SetTouch(phase, new Vector2(at.x + dx, at.y + dy));
        // One frame handles this touch phase. RunUntilIdle then drains whatever that frame
        // scheduled, so the colour checks see the settled state.
        EngineLoop.RunFrame();
        EngineLoop.RunUntilIdle();
    }

    /// <summary>
    /// Transform.Find returns null when there is no child named "Fundo", so this throws rather than
    /// returning a colour.
    /// </summary>
    static Color Background(GameObject button) => button.transform.Find("Fundo").GetComponent<Image>().color;

    [Fact]
    public void FecharSimAndNaoTakeThePressedColourUntilTheFingerLeavesOrLifts()
    {
        using AppSession s = new AppSession();
        AppManager app = s.App;
        // This logs in first so the login page, with its Fechar button, is open.
        s.Run("tap OpenLogin", "type InputField apito2026", "tap VerificaLogin");
        GameObject fechar = app.ObjectosGerais.PaginaLogin.transform.Find("Fechar").gameObject;
        Touch(fechar, TouchPhase.Began);
        Assert.Equal(app.Cores.FundoCizentoClaro, Background(fechar));
        Touch(fechar, TouchPhase.Moved, 0, -300);
        Assert.Equal(Color.white, Background(fechar));
        Assert.True(app.ObjectosGerais.PaginaLogin.activeSelf);

        s.Run("tap FechaLogin", "tap SetJogo", "tap SetRelatorioDeJogo 8");
        foreach (string name in new[] { "Nao", "Sim" })
        {
            // Either button closes the state pop-up, so each pass reopens it first.
            s.Run("tap MudarEstadoComecar");
            GameObject button = app.FolhaDeJogo.PopUpMudaEstadoDeJogo.transform.Find("PopUp/" + name).gameObject;
            Touch(button, TouchPhase.Began);
            Assert.Equal(app.Cores.FundoCizentoClaro, Background(button));
            Touch(button, TouchPhase.Ended);
            Assert.Equal(Color.white, Background(button));
            Assert.False(app.FolhaDeJogo.PopUpMudaEstadoDeJogo.activeSelf);
        }
        // The loop ends on Sim, and the fixture reaching Live shows that the confirmation reached
        // the server. Server data is read under its Sync lock.
        lock (s.Data.Sync) Assert.Equal(TournamentServer.TournamentData.Live, s.Data.Fixture(9).Estado);
    }

    [Fact]
    public void CancelarTakesThePressedColourAndRestoresItWhenLifted()
    {
        using AppSession s = new AppSession();
        AppManager app = s.App;
        s.Run("tap OpenLogin", "type InputField apito2026", "tap VerificaLogin", "tap FechaLogin",
              "tap SetJogo", "tap SetRelatorioDeJogo 5", "tap SelecionarJogadorRelatorio 1");
        GameObject cancelar = app.RelatorioDeJogoJogador.PopUpGeral.transform.Find("Cancelar").gameObject;
        Touch(cancelar, TouchPhase.Began);
        Assert.Equal(app.Cores.FundoCizentoClaro, Background(cancelar));
        Touch(cancelar, TouchPhase.Ended);
        Assert.Equal(Color.white, Background(cancelar));
        Assert.False(app.RelatorioDeJogoJogador.PopUpGeral.activeSelf);
    }

    [Fact]
    public void TheAgeGroupBarWidensForTheCamerasAspectAndKeepsItsPlace()
    {
        using AppSession s = new AppSession();
        RectTransform bar = s.App.ObjectosGerais.BarraDoEscalao.GetComponent<RectTransform>();
        Vector2 place = bar.anchoredPosition;
        s.Run("tap SetEquipa");
        Assert.True(bar.gameObject.activeSelf);
        // The expected width grows linearly from 1080 with the camera's aspect. Precision 2
        // compares it to two decimal places, since it comes from float arithmetic.
        Assert.Equal(1080 + (9f / 16f - 0.4864865f) / 0.2635135f * 510, bar.sizeDelta.x, 2);
        Assert.Equal(20f, bar.sizeDelta.y);
        // Only the size changes; the anchored position taken before the tap is unchanged.
        Assert.Equal(place, bar.anchoredPosition);
    }

    [Fact]
    public void EmptySpriteIsOneSharedWhitePixel()
    {
        Sprite sprite = EmptySprite.Get();
        Assert.Same(sprite, EmptySprite.Get());
        Assert.Equal(1, sprite.texture.width);
        Assert.Equal(Color.white, sprite.texture.GetPixel(0, 0));
    }
}
