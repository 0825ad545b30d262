using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A progress bar: a fill image whose fill amount is the value.
/// </summary>
public class ImageSlider : MonoBehaviour
{
    [SerializeField]
    private Image fillImage;

    /// <summary>
    /// The colour as "#RRGGBBAA".
    /// </summary>
    public void SetFillColor(string hex)
    {
        fillImage.color = new Color(Channel(hex, 0), Channel(hex, 1), Channel(hex, 2), Channel(hex, 3));
    }

    public void SetValue(float value)
    {
        fillImage.fillAmount = value;
    }

    private static float Channel(string hex, int index)
    {
        return Convert.ToInt32(hex.Substring(1 + index * 2, 2), 16) / 255f;
    }
}
