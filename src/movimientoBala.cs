/*
 * Moves a projectile forward at 20 units per second. It is destroyed on touching antagonistaNoe,
 * or after 40 frames if it is above y = -3.
 */
using UnityEngine;

public class movimientoBala : MonoBehaviour
{
    float tiempo;

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "antagonistaNoe")
        {
            Destroy(gameObject);
        }
    }

     void Start()
    {
        tiempo = 20;
        
    }

    // Update is called once per frame
    void Update()        
    {
        transform.Translate(Vector3.forward *Time.deltaTime *20);
        tiempo -= 0.5f;
        if (tiempo <= 0){
            if (transform.position.y > -3)
            {
                Destroy(gameObject);
            }
        }
        

    }
}
