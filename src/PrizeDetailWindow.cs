/*
 * Shows the wheel prize at an index: its image and "x" followed by its quantity, for example "x3".
 */
using UnityEngine;
using UnityEngine.UI;

public class PrizeDetailWindow : MonoBehaviour
{
    [SerializeField]
    private Image prizeImage;

    [SerializeField]
    private Text quantityText;

    [SerializeField]
    private Button getRewardButton;

    private int _currItemId;

    private void Awake()
    {
        getRewardButton.onClick.AddListener(Click);
    }

    private void Click()
    {
    }

    public void Show(int id)
    {
        // The same id indexes PrizeImages and FortunePrizes, so both tables must use matching
        // order.
        _currItemId = id;
        prizeImage.sprite = StaticData.PrizeImages[id];
        quantityText.text = "x" + StaticData.FortunePrizes[id].quantity;
    }
}
