using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A button that is off while its countdown runs, showing the time left.
/// </summary>
public class CounterButton : MonoBehaviour
{
    [SerializeField]
    private Text counterText;

    public void TurnOn()
    {
        GetComponent<Button>().interactable = true;
        counterText.text = string.Empty;
    }

    public void TurnOff()
    {
        GetComponent<Button>().interactable = false;
    }

    /// <summary>
    /// Shows the seconds left as m:ss.
    /// </summary>
    public void UpdateCd(int seconds)
    {
        counterText.text = (seconds / 60).ToString() + ":" + (seconds % 60).ToString("00");
    }
}
