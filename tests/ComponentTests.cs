// The small components' jobs, run through the scripts on the engine stand-in.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ComponentTests
{
    public ComponentTests() { EngineLoop.Reset(); }

    [Fact]
    public void ModifiersGiveTheCornerRadiusOfTheirShape()
    {
        GameObject image = new GameObject("Image");
        Assert.Equal(new Vector4(40, 40, 40, 40), image.AddComponent<RoundModifier>().CalculateRadius(new Rect(0, 0, 200, 80)));

        OnlyOneEdgeModifier edge = new GameObject("Edge").AddComponent<OnlyOneEdgeModifier>();
        edge.Radius = 12;
        edge.Side = OnlyOneEdgeModifier.ProceduralImageEdge.Left;
        Assert.Equal(new Vector4(12, 0, 0, 12), edge.CalculateRadius(new Rect(0, 0, 50, 50)));
        edge.Side = OnlyOneEdgeModifier.ProceduralImageEdge.Bottom;
        Assert.Equal(new Vector4(0, 0, 12, 12), edge.CalculateRadius(new Rect(0, 0, 50, 50)));
    }

    [Fact]
    public void ButtonAuxColoursFollowPressExitAndDisable()
    {
        GameObject button = new GameObject("Botao");
        BoxCollider2D collider = button.AddComponent<BoxCollider2D>();
        Text label = new GameObject("Text").AddComponent<Text>();
        label.color = new Color(1, 1, 1, 1);
        ButtonsManager buttons = button.AddComponent<ButtonsManager>();
        buttons.TheOnPressFunction = "OnPress";
        buttons.TheOnExitFunction = "OnExit";
        ButtonAux aux = button.AddComponent<ButtonAux>();
        aux.TextOrImages = new[] { new ButtonAux.ListTextOrImages { TheText = label, PressedColor = new Color(1, 0, 0, 1) } };
        EngineLoop.RunFrame();

        buttons.Invoke(buttons.TheOnPressFunction, 0);
        EngineLoop.RunUntilIdle();
        Assert.Equal(new Color(1, 0, 0, 1), label.color);

        buttons.Invoke(buttons.TheOnExitFunction, 0);
        EngineLoop.RunUntilIdle();
        Assert.Equal(new Color(1, 1, 1, 1), label.color);

        aux.DisableButton();
        Assert.False(collider.enabled);
        Assert.Equal(new Color(1, 1, 1, 0.2f), label.color);
    }

    [Fact]
    public void ButtonAuxComplexPressThenClickRestoresTheImage()
    {
        GameObject button = new GameObject("Botao");
        Image image = new GameObject("Fundo").AddComponent<Image>();
        image.color = new Color(0, 0, 1, 1);
        ButtonsManager buttons = button.AddComponent<ButtonsManager>();
        ButtonAuxComplex aux = button.AddComponent<ButtonAuxComplex>();
        aux.TextOrImages = new[] { new ButtonAuxComplex.ListTextOrImages { TheImage = image, PressedColor = new Color(0, 1, 0, 1) } };
        EngineLoop.RunFrame();

        buttons.OnPress();
        Assert.Equal(new Color(0, 1, 0, 1), image.color);
        buttons.OnClick();
        Assert.Equal(new Color(0, 0, 1, 1), image.color);
    }

    [Fact]
    public void AspectRatioMovesAndWidensForAWideCamera()
    {
        new GameObject("Camera").AddComponent<Camera>().aspect = 0.75f;
        GameObject panel = new GameObject("Painel");
        RectTransform rect = panel.GetComponent<RectTransform>();
        rect.anchoredPosition = new Vector2(100, 5);
        rect.sizeDelta = new Vector2(300, 50);
        BoxCollider2D collider = panel.AddComponent<BoxCollider2D>();
        AspectRatio ratio = panel.AddComponent<AspectRatio>();
        ratio.isleft = true;
        ratio.resize = true;
        EngineLoop.RunFrame();

        Assert.Equal(-153f, rect.anchoredPosition.x, 2);
        Assert.Equal(5f, rect.anchoredPosition.y);
        Assert.Equal(810f, rect.sizeDelta.x, 2);
        Assert.Equal(rect.sizeDelta, collider.size);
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
