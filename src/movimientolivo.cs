using UnityEngine;

/// <summary>
/// Olive projectile, moving at half the player shot speed.
/// </summary>
public class movimientolivo : MonoBehaviour
{
    float tiempo;



    // Start is called before the first frame update
    void Start()
    {
        tiempo = 20;
        // Disables collisions between the "Balas" layer and layer 8 for the whole scene, not just
        // this object.
        Physics.IgnoreLayerCollision(LayerMask.NameToLayer("Balas"), 8, true);
    }

    // Update is called once per frame
    void Update()        
    {
        transform.Translate(Vector3.forward *Time.deltaTime *10);
        tiempo -= 0.5f;
        if (tiempo <= 0){
            // Expired olives at y 30 or above are kept.
            if (transform.position.y < 30)
            {
                Destroy(gameObject);
            }
        }
        

    }
}
