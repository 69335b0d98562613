/*
 * Tracks a hunger value that drains by 10 each frame and shows it on a slider as a fraction of
 * 10000. This object is destroyed once the value falls to 0 or below.
 */
using UnityEngine;
using UnityEngine.UI;


public class comer : MonoBehaviour
{
    public float hambre;
    public Slider slider;

    // Start is called before the first frame update
    void Start()
    {
        hambre = 13000;
    }

    /// <summary>
    /// Every trigger contact destroys the other object: an olivo clone costs 2000, and anything
    /// else restores 1800, capped at 10000.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
       
            if (other.gameObject.name == "olivo(Clone)"){
            Destroy(other.gameObject);
            hambre -= 2000;
          
            }
            else
            {
                Destroy(other.gameObject);
                hambre += 1800;
                if (hambre >= 10000)
                {
                    hambre = 10000;
                }
            }
       


    }


    void Update()
    {

        slider.value = hambre / 10000;
        if (hambre <= 0)
        {
            Destroy(gameObject);
        }
        hambre -= 10;
        

       
    }
}
