// A stand-in for the Unity engine: objects, their components, and what the scripts call on them.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class Object
{
    public string name;

    // The object leaves the scene at the end of the frame.
    public static void Destroy(Object obj) => Motor.destruidos.Add(obj);

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copia = new GameObject(original.name + "(Clone)") { layer = original.layer };
        copia.transform.position = position;
        copia.transform.rotation = rotation;
        foreach (var componente in original.componentes.Where(c => !(c is Transform)))
        {
            var nuevo = (Component)componente.MemberwiseClone();
            nuevo.gameObject = copia;
            copia.componentes.Add(nuevo);
        }
        return copia;
    }

    public static T[] FindObjectsOfType<T>() where T : Object => Motor.escena.OfType<T>().ToArray();
}

public class GameObject : Object
{
    internal readonly List<Component> componentes = new();
    public readonly Transform transform;
    public int layer;

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        Motor.escena.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        var componente = new T { gameObject = this };
        componentes.Add(componente);
        return componente;
    }

    public T GetComponent<T>() => componentes.OfType<T>().FirstOrDefault();
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Behaviour : Component { }

public class MonoBehaviour : Behaviour { }

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation = Quaternion.identity;

    // Along the object's own axes.
    public void Translate(Vector3 translation) => position += rotation * translation;

    public void LookAt(Transform target) => LookAt(target.position, Vector3.up);

    public void LookAt(Vector3 worldPosition, Vector3 worldUp) => rotation = Quaternion.Mirando(worldPosition - position, worldUp);
}

/// <summary>
/// Velocity only: this stub has no mass or gravity, unlike Unity's Rigidbody, which falls under
/// gravity by default.
/// </summary>
public class Rigidbody : Component
{
    public Vector3 velocity;
}

// A box of the given size around the object's position.
public class Collider : Component
{
    public Vector3 size = new Vector3(1, 1, 1);
    public bool isTrigger;
}

public class Animator : Behaviour
{
    readonly Dictionary<string, int> enteros = new();
    readonly Dictionary<string, bool> booleanos = new();

    public void SetInteger(string name, int value) => enteros[name] = value;
    public int GetInteger(string name) => enteros.GetValueOrDefault(name);
    public void SetBool(string name, bool value) => booleanos[name] = value;
    public bool GetBool(string name) => booleanos.GetValueOrDefault(name);
}

// A perspective camera looking along its forward axis.
public class Camera : Behaviour
{
    public float fieldOfView = 60;
    public int pixelWidth = 800, pixelHeight = 600;

    /// <summary>
    /// The first camera in the scene, whatever its tag; Unity returns the first enabled camera
    /// tagged MainCamera.
    /// </summary>
    public static Camera main => Motor.escena.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

    // The world point at depth position.z in front of the camera, seen at that screen pixel.
    public Vector3 ScreenToWorldPoint(Vector3 position)
    {
        float alto = position.z * System.MathF.Tan(fieldOfView * System.MathF.PI / 360), ancho = alto * pixelWidth / pixelHeight;
        var local = new Vector3((2 * position.x / pixelWidth - 1) * ancho, (2 * position.y / pixelHeight - 1) * alto, position.z);
        return transform.position + transform.rotation * local;
    }
}

public static class Physics
{
    public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore)
    {
        // With ignore false this stub does nothing, whereas Unity makes the two layers collide
        // again.
        if (ignore) Motor.capasIgnoradas.Add(Motor.Capas(layer1, layer2));
    }
}

/// <summary>
/// Only "Balas" is known, as layer 9; Unity looks the name up among the project's layers, with -1
/// for an unknown one.
/// </summary>
public struct LayerMask
{
    // "Balas" is the project's own user layer.
    public static int NameToLayer(string layerName) => layerName == "Balas" ? 9 : -1;
}

public static class Input
{
    internal static string antes = "", ahora = "";

    public static Vector3 mousePosition => Motor.Raton;
    public static bool GetKey(string name) => ahora.Contains(name);
    public static bool GetKeyDown(string name) => GetKey(name) && !antes.Contains(name);
    public static bool GetKeyUp(string name) => !GetKey(name) && antes.Contains(name);
}

public static class Debug
{
    public static void Log(object message) => System.Console.WriteLine(message);
}
