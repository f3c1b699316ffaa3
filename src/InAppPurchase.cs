using UnityEngine;

public class InAppPurchase : MonoBehaviour
{
    /// <summary>
    /// productId is "storm" or "shield" with the count, for example storm20 for 20 storms; nothing is
    /// added unless the store answers paid.
    /// </summary>
    public void Purchase(string productId)
    {
        if (!Store.Buy(productId))
        {
            GameManager.ShowInfo("Purchase failed");
            return;
        }
        if (productId.StartsWith("storm"))
            GameManager.TotalStormCount += int.Parse(productId.Substring("storm".Length));
        else
            GameManager.TotalShieldCount += int.Parse(productId.Substring("shield".Length));
        GameManager.ShowInfo("Item Added in your wallet");
    }
}
