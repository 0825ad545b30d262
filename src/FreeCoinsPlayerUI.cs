/*
 * Acts as the singleton for the free coins button in the player menu. Activate turns the button on
 * with the ready text, and UpdateInfo turns it off and shows the remaining wait as minutes and
 * zero-padded seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class FreeCoinsPlayerUI : MonoBehaviour
{
    private static FreeCoinsPlayerUI _instance;
    
    [SerializeField]
    private FreeMoneyButton freeMoneyButton;

    [SerializeField]
    private Text freeCoinsText;
    
    private void Awake()
    {
        if (_instance == null)
        {
            _instance = this;
        }
        else
        {
            Destroy(gameObject);
        }
    }

    public static FreeCoinsPlayerUI GetInstance()
    {
        return _instance;
    }

    public void Activate()
    {
        freeMoneyButton.TurnOn();
        freeCoinsText.text = Localizator.GetTextValue(_define.playerMenuWatchAdButtonActive);
    }

    public void Desactivate()
    {
        freeMoneyButton.TurnOff();
    }

    public void UpdateInfo(int currMin, int currSec)
    {
        Desactivate();
        // Only seconds get a leading zero: 4 minutes and 7 seconds read "4:07", and 12 minutes and
        // 30 seconds read "12:30".
        freeCoinsText.text = Localizator.GetTextValue(_define.playerMenuWatchAdButtonInactive) + " " + currMin.ToString() + ":" + (currSec < 10 ? "0" + currSec.ToString() : currSec.ToString());
    }
    
}
