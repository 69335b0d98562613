// The host's part: the scene that the scripts expect, with the values that its inspector would give them.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Escena
{
    public readonly GameObject animal, noe, arbol, titulo;

    public Escena()
    {
        Motor.Reiniciar();
        // The main camera stands at the origin looking along +z; play happens on the plane z = 10.
        new GameObject("camara").AddComponent<Camera>();

        var bala = Plantilla("bala");
        bala.AddComponent<movimientoBala>();
        // The player is on layer 8 and its shots on "Balas": once movimientolivo switches the pair off,
        // the player can't eat its own shots.
        bala.layer = LayerMask.NameToLayer("Balas");
        var olivo = Plantilla("olivo");
        olivo.AddComponent<movimientolivo>();

        animal = Objeto("animal", new Vector3(0, -2, 10));
        animal.layer = 8;
        animal.AddComponent<Rigidbody>();
        var estad = animal.AddComponent<Animator>();
        var caminar = animal.AddComponent<caminar>();
        caminar.TIEMPO_PARA_ARRANCAR = 0.5f;
        caminar.rotacion = caminar.estad = estad;
        animal.AddComponent<comer>().slider = new GameObject("barra").AddComponent<Slider>();
        var disparo = animal.AddComponent<disparoAnimal>();
        disparo.bala = bala;
        disparo.estad = estad;

        noe = Objeto("antagonistaNoe", new Vector3(5, 3, 10));
        noe.AddComponent<Rigidbody>();
        noe.AddComponent<movimientoNoe>();
        var tirar = noe.AddComponent<tirarOlivo>();
        tirar.bala1 = olivo;
        tirar.origen = noe;
        tirar.destino = animal;
        tirar.noe = noe.AddComponent<Animator>();

        arbol = Objeto("arbol", new Vector3(-6, -2, 10));
        arbol.AddComponent<tirarComida>().comida = Plantilla("comida");

        titulo = new GameObject("titulo");
        titulo.AddComponent<empezar>().yo = titulo;
    }

    // The frame, each object in the scene, the player's hunger and the Animator values that the scripts set.
    public string Estado()
    {
        var objetos = Object.FindObjectsOfType<GameObject>().Select(o => $" {o.name} {o.transform.position}");
        var comer = animal.GetComponent<comer>();
        var estad = animal.GetComponent<Animator>();
        return $"cuadro {Time.frameCount} |{string.Concat(objetos)} | hambre {comer.hambre} slider {comer.slider.value:F2} | estado "
            + $"{estad.GetInteger("estado")} Derecha {estad.GetBool("Derecha")} atacando {estad.GetInteger("atacando")} | Noe atacando {noe.GetComponent<Animator>().GetBool("atacando")}";
    }

    static GameObject Objeto(string nombre, Vector3 posicion)
    {
        var objeto = new GameObject(nombre);
        objeto.transform.position = posicion;
        objeto.AddComponent<Collider>();
        return objeto;
    }

    static GameObject Plantilla(string nombre)
    {
        var plantilla = Motor.Plantilla(new GameObject(nombre));
        var collider = plantilla.AddComponent<Collider>();
        collider.isTrigger = true;
        collider.size = new Vector3(0.5f, 0.5f, 0.5f);
        return plantilla;
    }
}
