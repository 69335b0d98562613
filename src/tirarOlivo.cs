/*
 * Attacks when the target's horizontal offset lies within 3 units either way. A projectile is
 * spawned 2 units below origin at z 10, aimed at the target, and a 30-frame cooldown follows.
 */
using UnityEngine;

public class tirarOlivo : MonoBehaviour
{
    public GameObject bala1;
    public GameObject origen;
    public GameObject destino;
    public Animator noe;
    public float distancia;
    int cdnoe;

    private void Atacar() {

            float bx = origen.transform.position.x;
            float by = origen.transform.position.y;
            Vector3 pos = new Vector3(bx, by-2, 10);
          GameObject clone = Instantiate(bala1, pos, Quaternion.identity);
             clone.transform.LookAt(destino.transform);
    

    }

    // Start is called before the first frame update
    void Start()
    {
        cdnoe = 0;
    }

    // Update is called once per frame
    void Update()
    {
        distancia = destino.transform.position.x - transform.position.x;
       
        // The animator flag is cleared every frame and set only on the frame a throw happens.
        noe.SetBool("atacando", false);
        if (distancia >= -3 && distancia <= 3 && cdnoe <= 0)
        {
            noe.SetBool("atacando", true);
            Atacar();
            cdnoe = 30;
        }
        // When no throw happens the counter keeps falling below 0, which the <= 0 test allows.
        cdnoe--;
    }
}
