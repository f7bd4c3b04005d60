/*
 * Runs the scene built by Escena.Crear as a console program driven by standard input. It loads
 * scene 0 and runs one frame so components on active objects get Start. Each line then either
 * clicks an object by name ("clic Button") or advances time ("espera 3"). After that it prints the
 * active object names, plus the arrow's z angle while the arrow is shown. The loop ends at end of
 * input or once Application.quitting fires, then prints "fin".
 */
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Video;

// El arranque hace la parte de Unity: la escena, los fotogramas y los clics
var fin = false;
// The handler only sets a flag, and the loop checks it, so nothing more is printed after quitting.
Application.quitting += () => fin = true;
SceneManager.Escenas = [Escena.Crear];
SceneManager.LoadScene(0);
Motor.Fotograma();
// Starting from an empty line prints the initial state before any input is read; a null line means
// input has ended.
for (var linea = ""; !fin && linea != null; linea = Console.ReadLine())
{
    var partes = linea.Split(' ');
    if (partes is ["clic", var objeto]) Motor.Fotograma(objeto);
    // At 1/32 s per frame, "espera 0.5" runs 16 frames and "espera 3" runs 96; the invariant
    // culture makes the decimal separator a dot on any locale.
    if (partes is ["espera", var texto] && float.TryParse(texto, CultureInfo.InvariantCulture, out var segundos))
        for (var i = 0; i < segundos / Time.deltaTime; i++) Motor.Fotograma();
    // Find skips inactive objects, so the angle is printed only while the arrow is active.
    var flecha = GameObject.Find("Arrow");
    if (!fin) Console.WriteLine(string.Join(" ", Escena.Visibles())
        + (flecha == null ? "" : $" | flecha: {flecha.transform.rotation.eulerAngles.z}"));
}
Console.WriteLine("fin");

public static class Escena
{
    // Crea la escena con los campos que pondría el inspector
    public static void Crear()
    {
        // Creation order fixes the order of the printed names and of Find.
        var logo = new GameObject("logo");
        var boton = new GameObject("Button");
        var escudo = new GameObject("Escudo");
        var cancha = new GameObject("cancha");
        var ui = new GameObject("UIgame");
        ui.AddComponent<code>();
        var animaciones = new GameObject[5];
        var videos = new VideoPlayer[5];
        for (var i = 1; i <= 4; i++)
        {
            animaciones[i] = Oculto("animacion0" + i);
            // All players sit on UIgame, so each advances one frame per engine frame while UIgame
            // is active.
            videos[i] = ui.AddComponent<VideoPlayer>();
            videos[i].frameCount = 96; // 3 s
        }
        var patear = Oculto("ButtonPatear");
        var flecha = Oculto("Arrow");
        var botonReiniciar = Oculto("buttonReiniciar");
        var botonCerrar = Oculto("buttonCerrar");

        var canva = boton.AddComponent<botoncanva>();
        (canva.logo, canva.button, canva.Escudo, canva.cancha) = (logo, boton, escudo, cancha);
        (canva.animacion01, canva.videoPlayer) = (animaciones[1], videos[1]);
        (canva.ButtonPatear, canva.Arrow) = (patear, flecha);

        var control = flecha.AddComponent<arrow_controller>();
        control.rotaciones = [new(0, 0, 30), new(0, 0, 0), new(0, 0, -30), new(0, 0, 0)];
        (control.animacion02, control.animacion03, control.animacion04) = (animaciones[2], animaciones[3], animaciones[4]);
        (control.videoPlayer, control.videoPlayer3, control.videoPlayer4) = (videos[2], videos[3], videos[4]);
        (control.ButtonPatear, control.Arrow) = (patear, flecha);
        (control.buttonReiniciar, control.buttonCerrar) = (botonReiniciar, botonCerrar);

        patear.AddComponent<botonpatear>().ArrowController = control;
        botonReiniciar.AddComponent<reiniciar>();
        botonCerrar.AddComponent<botonapagar>();
    }

    // Los objetos que se ven, en orden
    public static string[] Visibles() => GameObject.Objetos.Where(o => o.activeSelf).Select(o => o.name).ToArray();

    /// <summary>
    /// Objects made this way get no Start, Update or click until something activates them.
    /// </summary>
    static GameObject Oculto(string nombre)
    {
        var objeto = new GameObject(nombre);
        objeto.SetActive(false);
        return objeto;
    }
}
