// Issue jobs: first load, reload and try-again.
using UnityEngine;
using Xunit;

public class LoadTests
{
    [Fact]
    public void FirstLoadFillsTheListsFromTheServerAndHidesTheOverlay()
    {
        using AppSession s = new AppSession();
        Assert.False(s.App.ObjectosGerais.Loading.activeSelf);
        string screen = s.Run("tap SetEquipa", "show");
        Assert.Contains("Farol FC", screen);
        Assert.Equal(8, s.Rows("ListaEquipas").Count);
    }
}
