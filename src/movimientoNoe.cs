using UnityEngine;

/// <summary>
/// Enemy patrol: runs left to x below -4, then right until x above 7.
/// </summary>
public class movimientoNoe : MonoBehaviour
{
    private Rigidbody rb;
    public bool izquierda;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
        izquierda = true;
    }

    // Update is called once per frame
    void Update()
    {
        
        if(izquierda)
        {
            rb.velocity = new Vector3(-7,0,0);
            
            if(transform.position.x < -4)
            {
                izquierda = false;
            }
        }
        else
        {
            rb.velocity= new Vector3(7,0,0);
        }
        // Checked in both directions, so starting past 7 always turns it left.
        if (transform.position.x > 7)
        {
            izquierda = true;
        }

    }
}
