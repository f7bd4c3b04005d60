/*
 * Checks the game's screen flow through the stub engine by clicking objects and stepping whole
 * frames. Each check compares the active object names, in creation order. The constructor rebuilds
 * scene 0 and runs one frame before each test. Esperar turns seconds into frames at 1/32 s. Patear
 * starts the game, waits the 3 s before ButtonPatear shows plus posicion half-second arrow steps,
 * and then kicks.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class PenalTest
{
    /// <summary>
    /// Names active on the title screen, in creation order.
    /// </summary>
    static readonly string[] Portada = ["logo", "Button", "Escudo", "cancha", "UIgame"];

    public PenalTest()
    {
        SceneManager.Escenas = [Escena.Crear];
        SceneManager.LoadScene(0);
        Motor.Fotograma();
    }

    static void Esperar(float segundos)
    {
        for (var i = 0; i < segundos / Time.deltaTime; i++) Motor.Fotograma();
    }

    static void Patear(int posicion)
    {
        Motor.Fotograma("Button");
        Esperar(3 + posicion * 0.5f);
        Motor.Fotograma("ButtonPatear");
    }

    [Fact]
    public void IniciarPasaDeLaPortadaALaFlecha()
    {
        Esperar(3);
        // ButtonPatear is still inactive, so Find returns null and this click does nothing.
        Motor.Fotograma("ButtonPatear");
        Assert.Equal(Portada, Escena.Visibles());
        Motor.Fotograma("Button");
        Assert.Equal(["UIgame", "animacion01"], Escena.Visibles());
        Esperar(3);
        Assert.Equal(["UIgame", "animacion01", "ButtonPatear", "Arrow"], Escena.Visibles());
    }

    [Fact]
    public void LaFlechaCambiaCadaMedioSegundo()
    {
        Motor.Fotograma("Button");
        Esperar(3);
        // Expected z angle after each successive half second.
        foreach (var angulo in new[] { 0, -30, 0, 30, 0 })
        {
            Esperar(0.5f);
            Assert.Equal(angulo, GameObject.Find("Arrow").transform.rotation.eulerAngles.z);
        }
    }

    [Theory]
    [InlineData(0, "animacion02")]
    [InlineData(1, "animacion04")]
    [InlineData(2, "animacion03")]
    [InlineData(3, "animacion04")]
    public void PatearJuegaElTiroDeLaFlecha(int posicion, string tiro)
    {
        Patear(posicion);
        Assert.Equal(["UIgame", "animacion01", tiro, "buttonReiniciar", "buttonCerrar"], Escena.Visibles());
    }

    [Fact]
    public void ReiniciarVuelveALaPortada()
    {
        Patear(0);
        Motor.Fotograma("buttonReiniciar");
        Assert.Equal(Portada, Escena.Visibles());
    }

    [Fact]
    public void CerrarSaleDelJuego()
    {
        var salio = false;
        Application.quitting += () => salio = true;
        Patear(0);
        Motor.Fotograma("buttonCerrar");
        Assert.True(salio);
    }
}
