/*
 * Spawns food 2 units to the right when a bullet clone enters this trigger. Further hits are then
 * ignored for 20 frames while cd counts down to 0.
 */
using UnityEngine;

public class tirarComida : MonoBehaviour
{
    public GameObject comida;
    public float cd;
    // Start is called before the first frame update
    void Start()
    {
        
    }

   

    private void tcomida()
    {
        Debug.Log(2000);
        Vector3 origen = transform.position;
        origen.x = origen.x + 2;
        Instantiate(comida, origen, Quaternion.identity);
    }
    private void OnTriggerEnter(Collider other)
    {
        Debug.Log(other.gameObject.name);
        if(cd == 0 && other.gameObject.name == "bala(Clone)")
        {
            Debug.Log(9999);
            cd = 20;
            tcomida();
        }
        
    }
    // Update is called once per frame
    void Update()
    {
        
        if(cd > 0)
        {
            cd -= 1;
        }
    }
}
