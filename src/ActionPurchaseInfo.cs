using System;

/// <summary>
/// A store item whose purchase runs an action, such as turning the ads off.
/// </summary>
public class ActionPurchaseInfo : PurchaseInfo
{
    private Action mAction;

    public ActionPurchaseInfo(CostType costType, PurchaseType type, int cost, Action action)
    {
        this.costType = costType;
        this.type = type;
        this.cost = cost;
        this.mAction = action;
    }

    public void DoAction()
    {
        mAction();
    }
}
