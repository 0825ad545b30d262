using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The free-coins button of the store: lit and interactable, or dark and off.
/// </summary>
public class FreeMoneyButton : MonoBehaviour
{
    public void TurnOn()
    {
        Switch(true, "free_btn_light");
    }

    public void TurnOff()
    {
        Switch(false, "free_btn_dark");
    }

    private void Switch(bool isOn, string imageKey)
    {
        GetComponent<Button>().interactable = isOn;
        GetComponent<Image>().sprite = StaticData.UIImages[imageKey];
    }
}
