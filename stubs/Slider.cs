// A plain stand-in for Unity's UI slider.
namespace UnityEngine.UI;

/// <summary>
/// Unlike Unity's Slider, value is never clamped.
/// </summary>
public class Slider : Component
{
    public float value;
}
