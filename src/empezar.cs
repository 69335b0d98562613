using UnityEngine;

/// <summary>
/// Destroys the assigned object after 360 frames.
/// </summary>
public class empezar : MonoBehaviour
{
    public GameObject yo;
    public float tiempo;

    // Start is called before the first frame update
    void Start()
    {
        tiempo = 360;
    }

    // Update is called once per frame
    void Update()
    {
        // Counts frames, so the delay varies with frame rate.
        tiempo -= 1;
        if (tiempo <= 0){
          Destroy(yo);
        }

    }
}
