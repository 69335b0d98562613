// In one class, so that the tests run one at a time on the engine's one scene.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class Trabajos
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each one starts from the scene that Escena
    /// rebuilds after Motor.Reiniciar.
    /// </summary>
    readonly Escena escena = new Escena();

    /// <summary>
    /// Templates read back from the scripts; Plantilla keeps them out of the scene.
    /// </summary>
    GameObject Bala => escena.animal.GetComponent<disparoAnimal>().bala;
    GameObject Olivo => escena.noe.GetComponent<tirarOlivo>().bala1;

    /// <summary>
    /// Keys stay held for every frame of the call, so a change reads as a press or release on its
    /// first frame only.
    /// </summary>
    static void Cuadros(int cuantos, string teclas = "")
    {
        Motor.Teclas = teclas;
        for (; cuantos > 0; cuantos--) Motor.Cuadro();
    }

    static GameObject Poner(GameObject plantilla, Vector3 donde) => Object.Instantiate(plantilla, donde, Quaternion.identity);
    static bool EnEscena(GameObject objeto) => Object.FindObjectsOfType<GameObject>().Contains(objeto);
    /// <summary>
    /// Instantiate names a copy after its original plus "(Clone)", and templates are not in the
    /// scene, so this counts live copies only.
    /// </summary>
    static GameObject[] Clones(string nombre) => Object.FindObjectsOfType<GameObject>().Where(o => o.name == nombre + "(Clone)").ToArray();
    /// <summary>
    /// Compares at the two decimals of Vector3.ToString here.
    /// </summary>
    static void Cerca(Vector3 esperado, Vector3 real) => Assert.Equal(esperado.ToString(), real.ToString());

    [Fact]
    public void Caminar_AceleraHasta7YFrena()
    {
        var rb = escena.animal.GetComponent<Rigidbody>();
        var estad = escena.animal.GetComponent<Animator>();
        Cuadros(16, "d");
        Assert.InRange(rb.velocity.x, 1f, 6f);
        Assert.Equal(1, estad.GetInteger("estado"));
        Assert.True(estad.GetBool("Derecha"));
        Cuadros(24, "d");
        Assert.Equal(7, rb.velocity.x);
        Cuadros(40, "a");
        Assert.Equal(-7, rb.velocity.x);
        Assert.False(estad.GetBool("Derecha"));
        Cuadros(10);
        Assert.Equal(0, rb.velocity.x);
        Assert.Equal(0, estad.GetInteger("estado"));
    }

    [Fact]
    public void DisparoAnimal_AlSoltarWDisparaHaciaElRatonYEspera20Cuadros()
    {
        Motor.Raton = new Vector3(90, 197, 0);
        // Three frames with w held fire nothing; the shot comes on frame 4, the first frame
        // without w.
        Cuadros(3, "w");
        Assert.Empty(Clones("bala"));
        Cuadros(1);
        var bala = Assert.Single(Clones("bala"));
        var jugador = escena.animal.transform.position;
        // Expected direction: from the player to the mouse point of the stub camera at the origin,
        // looking along +z.
        var direccion = (Camera.main.ScreenToWorldPoint(new Vector3(90, 197, 10.04f)) - jugador).normalized;
        Cuadros(3);
        Cerca(jugador + direccion * 2.2f, bala.transform.position);
        Cuadros(15);
        // The release on frame 24, 20 frames after the shot, must not fire; the one on frame 26
        // must.
        Cuadros(1, "w");
        Cuadros(1);
        Assert.Single(Clones("bala"));
        Cuadros(1, "w");
        Cuadros(1);
        Assert.Equal(2, Clones("bala").Length);
    }

    [Fact]
    public void MovimientoBala_Avanza20PorSegundoYDura40Cuadros()
    {
        var bala = Poner(Bala, new Vector3(0, 0, 10));
        // This copy overlaps Noe's box from the start; it must be gone after one frame.
        var contraNoe = Poner(Bala, escena.noe.transform.position);
        Cuadros(1);
        Assert.False(EnEscena(contraNoe));
        Cuadros(29);
        // 10 units in 30 frames of 1/60 s is 20 units a second along +z, the forward axis of the
        // identity rotation.
        Cerca(new Vector3(0, 0, 20), bala.transform.position);
        Cuadros(9);
        Assert.True(EnEscena(bala));
        Cuadros(1);
        Assert.False(EnEscena(bala));
    }

    [Fact]
    public void TirarComida_UnaBalaSueltaComida2ADerechaCada20Cuadros()
    {
        var arbol = escena.arbol.transform.position;
        Poner(Olivo, arbol);
        Cuadros(1);
        Assert.Empty(Clones("comida"));
        Poner(Bala, arbol);
        Cuadros(1);
        Cerca(arbol + new Vector3(2, 0, 0), Assert.Single(Clones("comida")).transform.position);
        Cuadros(18);
        // Frame 21, 19 frames after the food of frame 2, gives none; frame 22, 20 frames after,
        // gives the second.
        Poner(Bala, arbol);
        Cuadros(1);
        Assert.Single(Clones("comida"));
        Poner(Bala, arbol);
        Cuadros(1);
        Assert.Equal(2, Clones("comida").Length);
    }

    [Fact]
    public void Comer_ComidaSumaHasta10000OlivoRestaYSinHambreDesaparece()
    {
        var comer = escena.animal.GetComponent<comer>();
        var comida = escena.arbol.GetComponent<tirarComida>().comida;
        var aqui = escena.animal.transform.position;
        // One frame first runs the scripts' Start, which Motor calls on their first frame, before
        // hambre is set by hand.
        Cuadros(1);
        comer.hambre = 5000;
        Poner(comida, aqui);
        Cuadros(1);
        Assert.Equal(6790, comer.hambre);
        Assert.Equal(0.68f, comer.slider.value, 0.0001);
        Assert.Empty(Clones("comida"));
        comer.hambre = 9000;
        Poner(comida, aqui);
        Cuadros(1);
        Assert.Equal(9990, comer.hambre);
        Poner(Olivo, aqui);
        Cuadros(1);
        Assert.Equal(7980, comer.hambre);
        comer.hambre = 5;
        // Hambre 5 must keep the animal through one frame and remove it by the next; Motor removes
        // objects only at a frame's end.
        Cuadros(1);
        Assert.True(EnEscena(escena.animal));
        Cuadros(1);
        Assert.False(EnEscena(escena.animal));
    }

    [Fact]
    public void MovimientoNoe_GiraBajoMenos4YSobre7()
    {
        var rb = escena.noe.GetComponent<Rigidbody>();
        // Just past each bound, two frames must turn Noe's velocity to 7 toward the inside.
        escena.noe.transform.position = new Vector3(-4.5f, 3, 10);
        Cuadros(2);
        Assert.Equal(7, rb.velocity.x);
        escena.noe.transform.position = new Vector3(7.5f, 3, 10);
        Cuadros(2);
        Assert.Equal(-7, rb.velocity.x);
    }

    [Fact]
    public void TirarOlivo_TiraAlAnimalDentroDe3UnidadesCada30Cuadros()
    {
        // Noe runs left from 3.2 units right of the animal, passes it and turns at x -4: it throws on coming
        // within 3 units, again 30 frames later, and not from 3 to 4 units on the far side.
        var animador = escena.noe.GetComponent<Animator>();
        escena.noe.transform.position = new Vector3(3.2f, 3, 10);
        var lanzamientos = new List<int>();
        var origen = new Vector3(0, 0, 0);
        for (int cuadro = 1; cuadro <= 70; cuadro++)
        {
            Cuadros(1);
            if (animador.GetBool("atacando")) lanzamientos.Add(cuadro);
            if (cuadro == 3) Cerca(origen = escena.noe.transform.position + new Vector3(0, -2, 0), Assert.Single(Clones("olivo")).transform.position);
            // Six frames after the throw at 10 units a second, 6/60 × 10 = 1 unit along the line
            // to the animal.
            if (cuadro == 9) Cerca(origen + (escena.animal.transform.position - origen).normalized * 1, Assert.Single(Clones("olivo")).transform.position);
        }
        Assert.Equal(new[] { 3, 33 }, lanzamientos);
    }

    [Fact]
    public void MovimientoOlivo_Vuela10PorSegundoDura40CuadrosYApagaBalasContraLaCapa8()
    {
        var olivo = Poner(Olivo, new Vector3(0, 20, 10));
        olivo.transform.LookAt(escena.animal.transform);
        Cuadros(39);
        // 39 frames at 10 units a second is 6.5 units down from 20.
        Cerca(new Vector3(0, 13.5f, 10), olivo.transform.position);
        Cuadros(1);
        Assert.False(EnEscena(olivo));
        // The pair of layers 8 and 9 that the olivo switched off keeps Motor from reporting this
        // bullet's overlap with the player.
        var bala = Poner(Bala, escena.animal.transform.position);
        Cuadros(1);
        Assert.True(EnEscena(bala));
    }

    [Fact]
    public void Empezar_QuitaElTituloA360Cuadros()
    {
        // 360 frames are 6 seconds at the fixed 60 a second.
        Cuadros(359);
        Assert.True(EnEscena(escena.titulo));
        Cuadros(1);
        Assert.False(EnEscena(escena.titulo));
    }
}
