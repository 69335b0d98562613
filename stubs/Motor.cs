// A stand-in for the Unity engine: the scene and one frame of it, which the host runs.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Motor
{
    internal static readonly List<GameObject> escena = new();
    internal static readonly HashSet<Object> destruidos = new();
    internal static readonly HashSet<(int, int)> capasIgnoradas = new();
    static readonly HashSet<Component> empezados = new();
    static HashSet<(Collider, Collider)> contactos = new();

    // What the host holds: the keys down this frame, a letter each, and the mouse in screen pixels.
    public static string Teclas = "";
    public static Vector3 Raton;

    public static void Reiniciar()
    {
        escena.Clear();
        destruidos.Clear();
        capasIgnoradas.Clear();
        empezados.Clear();
        contactos.Clear();
        Teclas = Input.antes = Input.ahora = "";
        Raton = new Vector3(0, 0, 0);
        Time.frameCount = 0;
    }

    // Takes a template out of the scene, as a prefab: only Instantiate copies it.
    public static GameObject Plantilla(GameObject objeto)
    {
        escena.Remove(objeto);
        return objeto;
    }

    public static void Cuadro()
    {
        Time.frameCount++;
        Input.antes = Input.ahora;
        Input.ahora = Teclas;
        var vivos = escena.ToList();

        foreach (var objeto in vivos)
        {
            var cuerpo = objeto.GetComponent<Rigidbody>();
            if (cuerpo != null) objeto.transform.position += cuerpo.velocity * Time.deltaTime;
        }

        var colliders = vivos.Select(o => o.GetComponent<Collider>()).Where(c => c != null).ToList();
        var nuevos = new HashSet<(Collider, Collider)>();
        for (int i = 0; i < colliders.Count; i++)
            for (int j = i + 1; j < colliders.Count; j++)
            {
                Collider a = colliders[i], b = colliders[j];
                if ((a.isTrigger || b.isTrigger) && !capasIgnoradas.Contains(Capas(a.gameObject.layer, b.gameObject.layer))
                    && Solapan(a, b) && nuevos.Add((a, b)) && !contactos.Contains((a, b)))
                {
                    Llamar(a.gameObject.componentes.OfType<MonoBehaviour>(), "OnTriggerEnter", b);
                    Llamar(b.gameObject.componentes.OfType<MonoBehaviour>(), "OnTriggerEnter", a);
                }
            }
        contactos = nuevos;

        var scripts = vivos.SelectMany(o => o.componentes.OfType<MonoBehaviour>()).ToList();
        Llamar(scripts.Where(empezados.Add).ToList(), "Start");
        Llamar(scripts, "Update");

        escena.RemoveAll(destruidos.Contains);
        destruidos.Clear();
    }

    internal static (int, int) Capas(int una, int otra) => (System.Math.Min(una, otra), System.Math.Max(una, otra));

    static bool Solapan(Collider a, Collider b)
    {
        Vector3 d = a.transform.position - b.transform.position, medio = (a.size + b.size) * 0.5f;
        return System.Math.Abs(d.x) < medio.x && System.Math.Abs(d.y) < medio.y && System.Math.Abs(d.z) < medio.z;
    }

    // Start, Update and OnTriggerEnter are private in the scripts: they are found by name.
    static void Llamar(IEnumerable<MonoBehaviour> scripts, string metodo, params object[] argumentos)
    {
        foreach (var script in scripts)
            script.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, argumentos);
    }
}
