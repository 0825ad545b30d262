/*
 * Applies shop purchases to the player's saved state. MakePurchase finds the item's PurchaseInfo
 * by id and branches on its cost type: coin items are paid from the local balance, real-money
 * items go to Dordevel.Purchasing.Purchaser, and action items open the free-coins flow.
 * HandleSuccessPurchase then dispatches on PurchaseType to a handler that adds the reward and
 * saves. Every counter is stored as an encoded string, so each change decodes it with Base64Xor,
 * parses an int, adjusts it and encodes it back.
 */
using CatMenu;
using System;
using UnityEngine;

public class ShopController : MonoBehaviour {

    private static ShopController _instance;

    private void Awake()
    {
        if (_instance == null)
        {
            _instance = this;
        }
        else if (_instance != this)
        {
            Destroy(gameObject);
        }
    }

    public static ShopController GetInstance()
    {
        return _instance;
    }

    public void MakePurchase(string id)
    {
        PurchaseInfo item = StaticData.PurchaseItemInfo[id];
        if(item.GetInfo().costType == CostType.COINS)
        {
            // With a balance of 120 and a cost of 50, the check passes and 70 remains; the success
            // handler's SaveData then persists the deduction together with the reward. With a
            // balance of 40, the dialog opens and nothing changes.
            int money = Convert.ToInt32(Base64Xor.Decode(StaticData.playerInfo.money));
            if (money >= item.GetInfo().cost)
            {
                money -= item.GetInfo().cost;
                StaticData.playerInfo.money = Base64Xor.Encode(money.ToString());
                HandleSuccessPurchase(id);
            }
            else
            {
                PlayerMenuViewController.GetInstance().ShowNotEnoughMoneyDialog();
            }
        }else if(item.GetInfo().costType == CostType.MONEY)
        {
            // This only starts the store purchase; no reward is granted here.
            Dordevel.Purchasing.Purchaser.GetInsance().BuyProductID(id);

        }
        else if (item.GetInfo().costType == CostType.ACTION)
        {
            PlayerMenuViewController.GetInstance().GetFreeCoinsButtonClick();
        }

  
    }

    public void HandleSuccessPurchase(string id)
    { 

        PurchaseInfo item = StaticData.PurchaseItemInfo[id];
        // Each as-cast yields null if the stored info is not the expected subclass. LURE and
        // TICKET share one handler, which checks the type again. A type not listed here grants
        // nothing and is not saved.
        switch (item.GetInfo().type)
        {
            case PurchaseType.BALL: HandleBallPurchase(item as BallPurchaseInfo); break;
            case PurchaseType.COINS: HandleCoinPurchase(item as MoneyPurchaseInfo); break;
            case PurchaseType.ACTION: HandleActionPurchase(item as ActionPurchaseInfo); break;
            case PurchaseType.LURE: HandleCountablePurchase(item as CountableItemPurchaseInfo); break;
            case PurchaseType.TICKET: HandleCountablePurchase(item as CountableItemPurchaseInfo); break;
        }

        // The menu controller may be absent, so it is refreshed only when GetInstance returns one.
        if (PlayerMenuViewController.GetInstance() != null)
        {
            PlayerMenuViewController.GetInstance().UpdatePlayerInfo();
        }
    }

    public void RestorePurchases()
    {
        Dordevel.Purchasing.Purchaser.GetInsance().RestorePurchases();
    }

    public void HandleFailedPurchase(string id)
    {
        PurchaseInfo item = StaticData.PurchaseItemInfo[id];
      
    }

    public void GetFreeCoins()
    {
        int money = Convert.ToInt32(Base64Xor.Decode(StaticData.playerInfo.money));
        money += (int)_define.freeMoneyReward;
        StaticData.playerInfo.money = Base64Xor.Encode(money.ToString());
        StaticData.SaveData();
    }

    public void GetFreeBalls()
    {
        int count = Convert.ToInt32(Base64Xor.Decode(StaticData.playerData.playerBalls[BallType.WOOL]));
        // Always adds five WOOL balls, independent of any shop item, and calls Resume on the
        // GameController when one exists.
        count += 5;
        StaticData.playerData.playerBalls[BallType.WOOL] = Base64Xor.Encode(count.ToString());
        Game.GameController gamecontroller = Game.GameController.GetInstance();
        if (gamecontroller != null)
        {
            gamecontroller.Resume();
        }
        StaticData.SaveData();
    }

    private void HandleBallPurchase(BallPurchaseInfo info)
    {
        int count = Convert.ToInt32(Base64Xor.Decode(StaticData.playerData.playerBalls[info.GetInfo().currBallType]));
        count += info.GetInfo().reward;

     

        StaticData.playerData.playerBalls[info.GetInfo().currBallType] = Base64Xor.Encode(count.ToString());
        StaticData.SaveData();
    }

    private void HandleCoinPurchase(MoneyPurchaseInfo info)
    {
        int money = Convert.ToInt32(Base64Xor.Decode(StaticData.playerInfo.money));
        money += info.GetInfo().reward;
        StaticData.playerInfo.money = Base64Xor.Encode(money.ToString());
        StaticData.SaveData();
    }

    private void HandleActionPurchase(ActionPurchaseInfo info)
    {
        info.DoAction();
        StaticData.SaveData();
    }

    private void HandleCountablePurchase(CountableItemPurchaseInfo info)
    {
        if(info.GetInfo().type == PurchaseType.LURE)
        {
            int count = Convert.ToInt32(Base64Xor.Decode(StaticData.playerData.lureCount));
            count += info.GetInfo().reward;
            StaticData.playerData.lureCount = Base64Xor.Encode(count.ToString());
        }
        if (info.GetInfo().type == PurchaseType.TICKET)
        {
            int count = Convert.ToInt32(Base64Xor.Decode(StaticData.playerData.luckyTicketCount));
            count += info.GetInfo().reward;
            StaticData.playerData.luckyTicketCount = Base64Xor.Encode(count.ToString());
        }
        StaticData.SaveData();
    }
}
