/*
 * On each enable, refreshes every collection cell gathered in Awake. It then shows a label naming
 * the lowest level at which a still-locked cat opens, or hides the label when none remain. Finally
 * it resizes the scroll content height to fit the rows of visible cells.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class CatCollectionPanel : MonoBehaviour
{
    public Vector2 cellSize;
    public int rowSize;

    CatCollectionElement[] playerCats;

    [SerializeField]
    private RectTransform playerCatsContent;

    [SerializeField]
    private GameObject notAvailableCatsLabel;

    [SerializeField]
    private Text notAvailableCatsText;

    void Awake()
    {
        // Without an includeInactive argument, cells inactive at Awake are not collected and never
        // get Show.
        playerCats = GetComponentsInChildren<CatCollectionElement>();
    }

    private void OnEnable()
    {
        for (int i = 0; i < playerCats.Length; i++)
        {
            playerCats[i].Show();
        }

        CheckAvailability();
        FitCatsContent();
    }

    private void CheckAvailability()
    {
        // Sorting by levelOpen in ascending order makes First() below the nearest unlock level
        // above the player's level.
        var uncheckedCats = from i in StaticData.CatParams
                            orderby i.levelOpen
                            where i.levelOpen > StaticData.playerInfo.level
                            select i;

        if (uncheckedCats != null && uncheckedCats.Count() != 0)
        {
            int catLevel = uncheckedCats.First().levelOpen;
            SetActiveNoAvailableCatsLabel(true, catLevel);
        }
        else
        {
            SetActiveNoAvailableCatsLabel(false, 0);
        }
    }

    private void SetActiveNoAvailableCatsLabel(bool isActive, int level)
    {
        if (isActive)
        {
            notAvailableCatsLabel.SetActive(true);
            notAvailableCatsText.text = Localizator.GetTextValue(_define.notAvailableCats) + " " + level.ToString();
        }
        else
        {
            notAvailableCatsLabel.SetActive(false);
        }
    }

    private void FitCatsContent()
    {
        // Counts only active cells, so hidden cells add no rows. Integer division drops a partial
        // row: 7 cells with rowSize 3 give 2 rows and a height of cellSize.y * 4. A rowSize of 0
        // throws DivideByZeroException.
        int rowCount = GetComponentsInChildren<CatCollectionElement>().Count() / rowSize;
        playerCatsContent.sizeDelta = new Vector2(playerCatsContent.sizeDelta.x, cellSize.y * (rowCount + 2));
    }
}
