// A stand-in for the Unity engine: the UI slider that shows a value.
namespace UnityEngine.UI;

public class Slider : MonoBehaviour
{
    public float value;
}
