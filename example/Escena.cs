// The host: builds the scene the scripts were written for and plays a frame per typed line.
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Runs a console loop on the stub engine: it builds a scene of objects and scripts, then reads
// lines until input ends or the engine quits. In each line, words that name a KeyCode are held for
// one frame. Other words name objects whose script method is invoked before that frame, as a
// button click. A scene load makes Engine rebuild through Construir, which reassigns the static
// references that Jugar reports from.
Escena.Iniciar();
while (!Engine.quit && Console.ReadLine() is string linea)
    Console.WriteLine(Escena.Jugar(linea));

public static class Escena
{
    static GameObject camara, camara2, jugador;
    static Image negro;

    public static void Iniciar() => Engine.Start(Construir);

    // Keys are held in the frame; buttons are clicked before it.
    public static string Jugar(string linea)
    {
        // Order is kept only within each group, so all clicks run before the frame; names are
        // case-sensitive, so "escape" is treated as a button.
        var palabras = linea.Split().Where(p => p != "").ToLookup(p => Enum.IsDefined(typeof(KeyCode), p));
        var dicho = "";
        foreach (var palabra in palabras[false])
        {
            var boton = Engine.objects.Find(g => g.name == palabra)?.GetComponent<MonoBehaviour>();
            // The button is the first MonoBehaviour on the first object of that name, active or
            // not, and its click is a public method its own class declares, never an inherited
            // one.
            var clic = boton?.GetType().GetMethods().FirstOrDefault(m => m.DeclaringType == boton.GetType());
            if (clic == null)
                dicho += palabra + "? ";
            else
                clic.Invoke(boton, boton is CambiarEscena nivel ? new object[] { nivel.indiceNivel } : null);
        }
        Engine.Frame(palabras[true].Select(Enum.Parse<KeyCode>));
        var paneles = Engine.objects.Where(g => g.activeSelf && g.tag == "Panel").Select(g => g.name);
        // The frame drops a destroyed Image from its object's components, so the report then shows
        // fuera; until then an alpha of 0.05 shows as 5%.
        var alfa = negro.gameObject.GetComponent<Image>() == null ? "fuera" : MathF.Round(negro.color.a * 100) + "%";
        return dicho + $"escena {SceneManager.GetActiveScene().buildIndex} paneles {string.Join(",", paneles)} camara {Lugar(camara)}"
            + $" giro {camara.transform.eulerAngles} camara2 {Lugar(camara2)} jugador {Lugar(jugador)} negro {alfa}";
    }

    static string Lugar(GameObject objeto) => objeto.activeSelf ? objeto.transform.position.ToString() : "oculto";

    static void Construir(int indice)
    {
        camara = Objeto("Camara", 0, 0, 1);
        camara.tag = "Cam1";
        Objeto("Inicio", 0, 0, 2, true).tag = "Activopa";
        negro = new GameObject("Negro").AddComponent<Image>();
        negro.color = new Color(0, 0, 0, 1);
        // Derecha and Izquierda get no collider, because lado is 0.
        Poner<movercamara>(camara, 3f, Objeto("Derecha", 9, 0).transform, Objeto("Izquierda", -9, 0).transform, negro);
        Poner<rotar>(Objeto("Zona", 3, 0, 2, true), camara.transform, 5f);
        camara2 = Objeto("Camara2", 3, 5, 1);
        camara2.SetActive(false);
        Poner<movercamara2>(camara2, Objeto("Destino", 3, 0).transform, 0.04f);
        jugador = Objeto("Jugador", 0, 20, 1);
        jugador.AddComponent<Rigidbody>();
        // Suelo spans y 10 to 20, so the player's unit box at y 20 already touches it; only layer
        // 8 passes the mask given to MUVE.
        Objeto("Suelo", 0, 15, 10).layer = 8;
        Poner<MUVE>(jugador, jugador.transform, new LayerMask(1 << 8));
        // The indices of p are Pregunta 0, Correcto 1, Incorrecto 2, Pista 3, Pausa 4, Ayuda 5 and
        // Aviso 6; only Pregunta and Aviso start shown.
        var p = "Pregunta Correcto Incorrecto Pista Pausa Ayuda Aviso".Split()
            .Select(nombre => new GameObject(nombre) { tag = "Panel", activeSelf = nombre is "Pregunta" or "Aviso" }).ToArray();
        Poner<VerdadFalso1>("Respuesta1", p[2], p[0], p[1], p[3], p[5]);
        Poner<VerdaderoFalsotip2>("Respuesta2", p[1], p[3], p[5], p[0], p[2], p[4], p[6]);
        Poner<VerdaderoFalsotipo2>("Respuesta3", p[1], p[3], p[5], p[6], p[0], p[2], p[4]);
        Poner<Cambiodeescenaporinteracción>("Interaccion", new[] { camara2 }, 1, new[] { camara }, 1);
        Poner<MenuEsc>("Menu", new[] { p[4] }, 1, new[] { jugador, p[0] }, 2);
        Poner<NewBehaviourScript>("Mostrar", p[5]);
        Poner<Borrar>("Borrar", p[6]);
        Poner<reinicio>("Reiniciar");
        Poner<Vaya>("Salir");
        Poner<CambiarEscena>("Nivel", false, indice + 1);
    }

    static GameObject Objeto(string nombre, float x, float y, float lado = 0, bool zona = false)
    {
        var objeto = new GameObject(nombre);
        objeto.transform.position = new(x, y, 0);
        if (lado > 0)
        {
            var caja = objeto.AddComponent<Collider>();
            (caja.size, caja.isTrigger) = (new Vector3(lado, lado, lado), zona);
        }
        return objeto;
    }

    // Attaches a script, its fields set in declaration order.
    static void Poner<T>(object donde, params object[] valores) where T : MonoBehaviour, new()
    {
        // A string names a new object to create; any other value that is not a GameObject makes
        // the cast throw.
        var script = (donde as GameObject ?? new GameObject((string)donde)).AddComponent<T>();
        var campos = typeof(T).GetRuntimeFields().ToArray();
        // Fields beyond the given values keep their defaults; more values than fields, or a value
        // of the wrong type, throws.
        for (int i = 0; i < valores.Length; i++)
            campos[i].SetValue(script, valores[i]);
    }
}
