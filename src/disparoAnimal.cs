/*
 * Fires a projectile toward the mouse when W is released, then waits a 20-frame cooldown. Pressing
 * W while the cooldown is 0 sets atacando, which keeps ataque running each frame until the release
 * spawns the bullet and clears the flag.
 */
using UnityEngine;

public class disparoAnimal : MonoBehaviour
{
    private int atacandoCD;
    private bool atacando = false;
    public GameObject bala;
    public Animator estad;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown("w") || atacando == true)
        {
           
            // During the cooldown the counter drops by 1 per frame whether or not W is held.
            if (atacandoCD == 0)
            {
                estad.SetInteger("atacando", 2);
                atacando = true;
                ataque();
              

            }
            else
            {
                atacandoCD -= 1;
            }
        }
        else
        {
            if (atacandoCD != 0)
            {atacandoCD -= 1;}
        }

    }

    private void ataque()
    {

        if (Input.GetKeyUp("w"))
        {


            estad.SetInteger("atacando", 1);
            float x = Input.mousePosition.x;
            float y = Input.mousePosition.y;
            // The z of 10.04 is the distance from the camera at which the mouse point is placed in
            // the world.
            Vector3 mouse = Camera.main.ScreenToWorldPoint(new Vector3(x, y, 10.04f));

            Vector3 direccion = (mouse - transform.position).normalized;

            atacandoCD = 20;
            atacando = false;

            // Instantiate the projectile at the position and rotation of this transform
            GameObject clone = Instantiate(bala, transform.position + direccion * 1.2f, Quaternion.identity);
            // Using Vector3.forward as up, this points the clone's forward axis at the mouse
            // point, and movimientoBala moves it along that axis.
            clone.transform.LookAt(mouse, Vector3.forward);

        }
    
        
    


    }

}
