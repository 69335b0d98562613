/*
 * Moves a Rigidbody left or right with the A and D keys. Speed eases toward +7 or -7 after a key
 * press and back to 0 once both keys are up. A Lerp from _velocidadInicio to _velocidadDestino
 * produces the speed, driven by _tiempo. Each press or release resets _tiempo to 0, and it then
 * grows at the rate set by the start or stop duration.
 */
using UnityEngine;

public class caminar : MonoBehaviour
{
    public float TIEMPO_PARA_ARRANCAR;
    public float TIEMPO_PARA_FRENAR = 0.1f;

    private Rigidbody rb;
    private bool derecha;
    private bool izquierda;
    public Animator rotacion;
    public Animator estad;
    private float _velocidadActual;
    private float _velocidadInicio;
    private float _velocidadDestino;
    private float _tiempo;
    private bool _caminando;

    void Start()
    {
        rb = GetComponent<Rigidbody>();
        estad.SetInteger("estado", 0);
    }

    void Update()
    {
        if (Input.GetKeyDown("d"))
        {
            estad.SetInteger("estado", 1);
            _tiempo = 0;
            _caminando = true;
            CaminarDerecha();

        }
        else if (Input.GetKeyDown("a"))
        {
            estad.SetInteger("estado", 1);
            _tiempo = 0;
            _caminando = true;
            CaminarIzquierda();
        }
        if (!Input.GetKey("d") && !Input.GetKey("a"))
        {
            estad.SetInteger("estado", 0);

            if (_caminando == true)
            {
                _caminando = false;
                _tiempo = 0;
                // Braking starts from the speed reached so far, so releasing halfway through a
                // start ramp eases down from that partial speed.
                _velocidadInicio = _velocidadActual;
                _velocidadDestino = 0;
            }
        }

        // This applies the speed computed on the previous frame, because the Lerp runs after it.
        rb.velocity = new Vector3(_velocidadActual, 0, 0);

        
        // Lerp clamps _tiempo at 1, so speed holds at the target once the ramp ends; with
        // TIEMPO_PARA_FRENAR at 0.1, a stop from 7 reaches 3.5 after 0.05 s and 0 after 0.1 s.
        _velocidadActual = Mathf.Lerp(_velocidadInicio, _velocidadDestino, _tiempo);
        if (_caminando == true)
        {
            _tiempo += Time.deltaTime / TIEMPO_PARA_ARRANCAR;
        }
        else
        {
            _tiempo += Time.deltaTime / TIEMPO_PARA_FRENAR;
        }
        
    }
    private void CaminarDerecha()
    {
        rotacion.SetBool("Derecha", true);
        _velocidadActual = 0;
        _velocidadInicio = _velocidadActual;
        _velocidadDestino = 7;



    }

    private void CaminarIzquierda()
    {
        rotacion.SetBool("Derecha", false);
        _velocidadActual = 0;
        _velocidadInicio = _velocidadActual;
        _velocidadDestino = -7;

    }


}
