/*
 * Sells storm and shield packs of 5, 10, 20 or 30 units, each costing 1000 credits per unit. Both
 * methods take a pack index from 1 to 4. If TotalCredits covers the cost, the method deducts it,
 * adds the units to GameManager's count, shows a message and raises OnSuccessEvent. Otherwise it
 * passes the matching product id to the InAppPurchase component, which Start fetches from
 * IAPPurchase. On that path this class shows no message and raises no event. Start has to run
 * before either method is called, so that iap is set.
 */
using UnityEngine;

public class CoinWantsBuy : MonoBehaviour
{
    public delegate void CartDelegate();
    /// <summary>
    /// Static and shared by both purchase methods, so one handler hears storm and shield buys
    /// alike.
    /// </summary>
    public static event CartDelegate OnSuccessEvent;
    public GameObject IAPPurchase;
    private InAppPurchase iap;

    void Start()
    {
        iap = IAPPurchase.GetComponent<InAppPurchase>();
    }


    /// <summary>
    /// An index outside 1 to 4 changes nothing and starts no in-app purchase.
    /// </summary>
    public void StormdWantbuy(int value)
    {
        bool bPurchased = false;
        string strMsg = string.Empty;
        int coins = GameManager.TotalCredits;
        if (value == 1) //5 Storms.
        {
            if (coins >= 5000)
            {
                // Example: with 7000 credits, index 1 leaves 2000 and adds 5 storms; with 4000
                // credits it calls Purchase("storm5") instead.
                GameManager.TotalCredits -= 5000;
                GameManager.TotalStormCount += 5;
                bPurchased = true;
            }
            else
            {
                // The product id string is the only link to the store item, so it has to match
                // what InAppPurchase recognizes.
                iap.Purchase("storm5");
            }
        }
        else if (value == 2) // 10 Storms
        {
            if (coins >= 10000)
            {
                GameManager.TotalCredits -= 10000;
                GameManager.TotalStormCount += 10;
                bPurchased = true;
            }
            else
            {
                iap.Purchase("storm10");
            }
        }
        else if (value == 3)// 20 Storms
        {
            if (coins >= 20000)
            {
                GameManager.TotalCredits -= 20000;
                GameManager.TotalStormCount += 20;
                bPurchased = true;
            }

            else
            {
                iap.Purchase("storm20");
            }
        }
        else if (value == 4) // 30 Storms
        {
            if (coins >= 30000)
            {
                GameManager.TotalCredits -= 30000;
                GameManager.TotalStormCount += 30;
                bPurchased = true;
            }
            else
            {
                iap.Purchase("storm30");
            }
        }

        // Reached with bPurchased true only on the credit path; in-app purchases finish elsewhere.
        if (bPurchased)
        {
            strMsg = "Item Added in your wallet";
            GameManager.ShowInfo(strMsg);

            if(OnSuccessEvent != null)
            OnSuccessEvent();
        }      
    }


    /// <summary>
    /// Same pricing and flow as StormdWantbuy, but it adds to TotalShieldCount and uses the shield
    /// product ids.
    /// </summary>
    public void ShieldWantbuy(int value)
    {
        bool bPurchased = false;
        string strMsg = string.Empty;
        //Check if total credits can buy Item.
        int coins = GameManager.TotalCredits;
        if (value == 1) //5 Shields.
        {
            if (coins >= 5000)
            {
                GameManager.TotalCredits -= 5000;
                GameManager.TotalShieldCount += 5;
                bPurchased = true;
            }
            else
            {
                iap.Purchase("shield5");
            }
               
        }
        else if (value == 2) // 10 Shields
        {
            if (coins >= 10000)
            {
                GameManager.TotalCredits -= 10000;
                GameManager.TotalShieldCount += 10;
                bPurchased = true;
            }
            else
            {
                iap.Purchase("shield10");
            }
        }
        else if (value == 3)// 20 Shields
        {
            if (coins >= 20000)
            {
                GameManager.TotalCredits -= 20000;
                GameManager.TotalShieldCount += 20;
                bPurchased = true;
            }
            else
            {
                iap.Purchase("shield20");
            }
        }
        else if (value == 4) // 30 Shields
        {
            if (coins >= 30000)
            {
                GameManager.TotalCredits -= 30000;
                GameManager.TotalShieldCount += 30;
                bPurchased = true;
            }
            else
            {
                iap.Purchase("shield30");
            }
        }

        if (bPurchased)
        {
            strMsg = "Item Added in your wallet";
            GameManager.ShowInfo(strMsg);

            if (OnSuccessEvent != null)
                OnSuccessEvent();
        }
    }

}
