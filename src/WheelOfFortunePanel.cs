/*
 * Runs the wheel of fortune screen. Play spends one lucky ticket, spins the wheel and disables the
 * start button; the wheel's OnStopped event opens the prize window and enables the button again.
 * GetReward adds the result's quantity to the matching balance. Tickets, balls, lures and coins
 * are stored as encoded strings, so each change decodes, converts to int, adjusts, re-encodes and
 * saves. Free tickets come from a rewarded video.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class WheelOfFortunePanel : MonoBehaviour
{
    [SerializeField]
    private WheelOfFortune wheel;

    [SerializeField]
    Button startButton;

    [SerializeField]
    private Text ticketsCount;

    private void Awake()
    {
        wheel.OnStopped += ShowResults;
    }

    private void OnEnable()
    {
        UpdateInfo();
    }

    public void Play()
    {
        // Convert.ToInt32 throws FormatException if the decoded text is not a whole number.
        int ticketCount = Convert.ToInt32(Base64Xor.Decode(StaticData.playerData.luckyTicketCount));
        if (ticketCount > 0)
        {
            // The ticket is deducted and encoded before the spin, and the panel saves once the
            // count is updated.
            ticketCount--;
            StaticData.playerData.luckyTicketCount = Base64Xor.Encode(ticketCount.ToString());
            wheel.Run();
            Desactivate();
            UpdateInfo();
            StaticData.SaveData();
        }
        else
        {
            // With no tickets left, the add-tickets dialog appears, and its OK opens the store.
            CatMenu.PlayerMenuViewController.GetInstance().ShowAddTicketsDialog();
        }
    }

    public void GetReward()
    {
        // GetResult is used as an index into FortunePrizes, the same index the prize window shows.
        // An item type matching none of the four branches adds nothing but is still saved.
        PrizeInfo currPrize = StaticData.FortunePrizes[wheel.GetResult()];
        //balls
        if (currPrize.itemType == PurchaseType.BALL)
        {
            int ballCount = Convert.ToInt32(Base64Xor.Decode(StaticData.playerData.playerBalls[currPrize.ballType]));
            ballCount += currPrize.quantity;
            StaticData.playerData.playerBalls[currPrize.ballType] = Base64Xor.Encode(ballCount.ToString());
        }
        //ticket
        if (currPrize.itemType == PurchaseType.TICKET)
        {
            int ticketCount = Convert.ToInt32(Base64Xor.Decode(StaticData.playerData.luckyTicketCount));
            ticketCount += currPrize.quantity;
            StaticData.playerData.luckyTicketCount = Base64Xor.Encode(ticketCount.ToString());
        }
        //lure
        if (currPrize.itemType == PurchaseType.LURE)
        {
            int lureCount = Convert.ToInt32(Base64Xor.Decode(StaticData.playerData.lureCount));
            lureCount += currPrize.quantity;
            StaticData.playerData.lureCount = Base64Xor.Encode(lureCount.ToString());
        }
        //coins
        if (currPrize.itemType == PurchaseType.COINS)
        {
            int coins = Convert.ToInt32(Base64Xor.Decode(StaticData.playerInfo.money));
            coins += currPrize.quantity;
            StaticData.playerInfo.money = Base64Xor.Encode(coins.ToString());
        }
        
        UpdateInfo();
        StaticData.SaveData();
    }

    public void GetFreeTicketsButtonClick()
    {
        Advertise.AdCernel.GetInstance().ShowVideo(AdType.REWARDED_VIDEO, GetFreeTickets, null, CatMenu.PlayerMenuViewController.GetInstance().ShowNoAdDialog);
    }

    public void SetDefault()
    {
        wheel.SetDefault();
    }

    private void UpdateInfo()
    {
        ticketsCount.text = Base64Xor.Decode(StaticData.playerData.luckyTicketCount);
    }

    private void ShowResults()
    {
        CatMenu.PlayerMenuViewController.GetInstance().ShowPrizeDetailWindow(wheel.GetResult());
        Activate();
    }

    private void Activate()
    {
        startButton.interactable = true;
    }

    private void Desactivate()
    {
        startButton.interactable = false;
    }

    private int CalculateTicketReward()
    {
        // The upper bound of the int overload is exclusive, so rnd is 0 to 100. Multiples of 7, 15
        // values including 0, give 3. The remaining multiples of 3, 29 values such as 9, give 2.
        // The other 57 values, such as 10, give 1.
        int rnd = UnityEngine.Random.Range(0, 101);
        int reward = 1;
        if (rnd % 7 == 0)
        {
            reward = 3;
            return reward;
        }
        if (rnd % 3 == 0)
        {
            reward = 2;
            return reward;
        }
        return reward;
    }

    private void GetFreeTickets()
    {
        // This runs as the rewarded video's success callback. The new count is saved before the
        // label is refreshed.
        int ticketCount = Convert.ToInt32(Base64Xor.Decode(StaticData.playerData.luckyTicketCount));
        int reward = CalculateTicketReward();
        ticketCount += reward;
        StaticData.playerData.luckyTicketCount = Base64Xor.Encode(ticketCount.ToString());
        StaticData.SaveData();
        UpdateInfo();
    }
}
