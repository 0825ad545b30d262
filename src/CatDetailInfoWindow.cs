/*
 * Fills the cat detail popup with the cat's name, collection image, localized rarity from its
 * CatParams entry and the quantity the player owns.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class CatDetailInfoWindow : MonoBehaviour
{
    [SerializeField]
    private Text catNameText;

    [SerializeField]
    private Image catImage;

    [SerializeField]
    private Text rarityText;

    [SerializeField]
    private Text quanityText;

    public void Show(int catId)
    {
        Rarity rarity = StaticData.CatParams.Where(x => x.id == catId).First().rarity;

        catNameText.text = Localizator.GetCatName(catId);
        catImage.sprite = StaticData.CatCollectionImages[catId];
        rarityText.text = Localizator.GetRarityText(rarity);
        // The indexer throws if the player owns none of this cat. CatCollectionElement opens this
        // window only for owned cats.
        quanityText.text = StaticData.playerData.playerCatsList[catId].ToString();
    }
}
