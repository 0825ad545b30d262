/*
 * Shows one cell of the cat collection grid, keyed by catID. Show hides the cell while the
 * player's level is below the cat's opening level. Otherwise it shows either the owned picture,
 * name and count with an active button, or the empty picture and the id-0 name with the button
 * disabled. Clicks open the detail window only for owned cats.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class CatCollectionElement : MonoBehaviour
{	
    public int catID;

    Image mImage;
    Button mButton;

    ColoredSwitchText mColored;

    [SerializeField]
    private Text catName;

    [SerializeField]
    private Text catsCount;

    bool isOpened = true;
    bool isAvailable = true;

    private void Awake()
    {
        mImage = GetComponent<Image>();
        mButton = GetComponent<Button>();
        mColored = catName.GetComponent<ColoredSwitchText>();

        mButton.onClick.AddListener(Click);
    }

    public void Show()
    {
        // First() throws if catID has no entry in CatParams.
        CatInfo cat = StaticData.CatParams.Where(x => x.id == catID).First();
        isAvailable = StaticData.playerInfo.level >= cat.levelOpen;

        if (isAvailable)
        {
            gameObject.SetActive(true);

            // Components are fetched again so Show does not depend on Awake having run first.
            mImage = GetComponent<Image>();
            mButton = GetComponent<Button>();
            mColored = catName.GetComponent<ColoredSwitchText>();

            // Awake already added Click, so removing it before adding keeps a single listener
            // however often Show runs.
            mButton.onClick.RemoveListener(Click);
            mButton.onClick.AddListener(Click);

            if (StaticData.playerData.playerCatsList.ContainsKey(catID))
            {
                isOpened = true;
                mImage.sprite = StaticData.CatCollectionImages[catID];
                mColored.SetActive(true);
                catName.text = Localizator.GetCatName(cat.id);
                SetCount();
                mButton.interactable = true;
            }
            else
            {                
                mImage.sprite = StaticData.CatCollectionEmptyImages[catID];
                mButton.interactable = false;
                mColored.SetActive(false);
                catName.text = Localizator.GetCatName(0);
                isOpened = false;
            }
        }
        else
        {
            gameObject.SetActive(false);
        }
    }

    private void Click()
    {
        if (isOpened)
        {
            CatMenu.PlayerMenuViewController.GetInstance().ShowCatDetailWindow(catID);
        }
    }

    private void SetCount()
    {
        int count = StaticData.playerData.playerCatsList[catID];
        // Integer division picks the format: 999 gives 0 and shows "999", while 2500 gives 2 and
        // shows "2k".
        int newCount = count / 1000;

        catsCount.text = newCount == 0 ? count.ToString() : newCount.ToString() + "k";
    }
}
