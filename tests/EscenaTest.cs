// Each script's job, played on the example's scene.
using UnityEngine;
using Xunit;

public class EscenaTest
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test starts from a freshly built scene 0.
    /// </summary>
    public EscenaTest() => Escena.Iniciar();

    /// <summary>
    /// Each piece between '|' marks is one frame, and the fold keeps only the last report:
    /// "Escape|" checks the frame after Escape, and "" still plays one idle frame.
    /// </summary>
    static string Jugar(string lineas) => lineas.Split('|').Aggregate("", (_, linea) => Escena.Jugar(linea));

    [Theory]
    [InlineData("D|A||A", "camara (-3.02,")]
    [InlineData("Interaccion A", "camara oculto giro (0.00, 0.00, 0.00) camara2 (3.00, 3.00,")]
    [InlineData("Interaccion A||A||RightArrow", "giro (0.00, 0.00,")]
    [InlineData("RightArrow|D||RightArrow", "giro (0.00, -5.00,")]
    [InlineData("RightArrow Space|||Space||", "jugador (0.02, 20.30,")]
    [InlineData("Respuesta1", "paneles Incorrecto,Aviso ")]
    [InlineData("Respuesta2", "paneles Correcto,Pista,Ayuda ")]
    [InlineData("Respuesta3", "paneles Correcto,Pista,Ayuda,Aviso ")]
    [InlineData("Mostrar Borrar", "paneles Pregunta,Ayuda ")]
    [InlineData("Escape", "paneles Pregunta,Aviso ")]
    [InlineData("Escape|", "paneles Pausa,Aviso ")]
    [InlineData("Mouse0", "escena 1 ")]
    [InlineData("Nivel|D|Reiniciar", "escena 1 paneles Pregunta,Aviso camara (0.00,")]
    public void CadaTeclaYBotonHaceSuTrabajo(string lineas, string parte) => Assert.Contains(parte, Jugar(lineas));

    [Fact]
    public void LaPantallaNegraSeVaALosDosSegundos()
    {
        // The 100 pieces make 100 frames, two seconds at 0.02 per frame; the next idle frame finds
        // the Image gone.
        Assert.Contains("negro 5%", Jugar("D" + new string('|', 99)));
        Assert.Contains("negro fuera", Jugar(""));
    }

    [Fact]
    public void PasarNivelCambiaDeEscenaYSalirTermina()
    {
        // The flag is set directly rather than through a click, so one idle frame shows whether
        // the scene changes by itself.
        Engine.objects.Find(g => g.name == "Nivel").GetComponent<CambiarEscena>().pasarNivel = true;
        Assert.Contains("escena 1 ", Jugar(""));
        Jugar("Salir");
        Assert.True(Engine.quit);
    }
}
