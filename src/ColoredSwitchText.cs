using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Gives its Text the active or the inactive colour.
/// </summary>
public class ColoredSwitchText : MonoBehaviour
{
    public Color activeColor = new Color(1f, 1f, 1f, 1f);
    public Color inactiveColor = new Color(0.5f, 0.5f, 0.5f, 1f);

    public void SetActive(bool isActive)
    {
        GetComponent<Text>().color = isActive ? activeColor : inactiveColor;
    }
}
