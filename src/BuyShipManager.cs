/*
 * Lets the player buy or equip one of five ship models with in-game credits. ShipWantbuy takes a
 * UI index from 1 to 5. If GameManager's saved flag for that ship is 1, it swaps the player's
 * model and shows the default message. Otherwise, if TotalCredits covers the price, it deducts the
 * credits and sets the flag but does not equip the ship, so a second call is needed to equip it.
 * OnSuccessEvent fires only after a credit purchase, letting listeners refresh their displays.
 */
using UnityEngine;

public class BuyShipManager : MonoBehaviour
{
    [Tooltip("The Black prefab to use for the vehicle model")]
    public GameObject blackShipPrefab;
    [Tooltip("The Blue prefab to use for the vehicle model")]
    public GameObject blueShipPrefab;
    [Tooltip("The Golden prefab to use for the vehicle model")]
    public GameObject goldenShipPrefab;
    [Tooltip("The Red prefab to use for the vehicle model")]
    public GameObject redShipPrefab;
    [Tooltip("The Silver prefab to use for the vehicle model")]
    public GameObject silverShipPrefab;
    public GameObject IAPPurchase;
    private InAppPurchase iap;
    public delegate void ShipDelegate();
    /// <summary>
    /// Static, so listeners can subscribe without a reference to a scene instance; every
    /// BuyShipManager shares the one handler list.
    /// </summary>
    public static event ShipDelegate OnSuccessEvent;

    void Start()
    {
        iap = IAPPurchase.GetComponent<InAppPurchase>();
    }

    /// <summary>
    /// Prices by index: 1 black 30000, 2 blue 50000, 3 golden 30000, 4 red 50000, 5 silver 100000.
    /// Any other index, or too few credits for an unowned ship, shows nothing and raises no event.
    /// </summary>
    public void ShipWantbuy(int value)
    {
        bool bPurchased = false;
        string strMsg = "Enjoy Your Jet";
        // Credits are read once here; each price check uses this snapshot, while the deduction
        // goes through GameManager.TotalCredits.
        int coins = GameManager.TotalCredits;
        if (value == 1) //Black Falcon.
        {
            int blackFalcon = GameManager.BlackFalconSaved;
            // A flag of 1 means the ship is owned: it is equipped at no cost and bPurchased stays
            // false.
            if (blackFalcon == 1)
            {
                GameManager.Player.SetShipModel(blackShipPrefab);
                GameManager.ShowInfo(strMsg);
            }
            else if (coins >= 30000)
            {
                // Example: with 45000 credits, index 1 leaves 15000 and marks the black ship
                // owned; calling again with index 1 then takes the equip branch.
                GameManager.TotalCredits -= 30000;
                GameManager.BlackFalconSaved = 1;
                bPurchased = true;
               
                strMsg = "Item Added in your wallet";
                GameManager.ShowInfo(strMsg);
            } 
        }
        else if (value == 2) //Blue Falcon
        {
            int bluefalcon = GameManager.BlueFalconSaved;
            if (bluefalcon == 1)
            {
                GameManager.Player.SetShipModel(blueShipPrefab);
                GameManager.ShowInfo(strMsg);
            }
            else if (coins >= 50000)
            {
                GameManager.TotalCredits -= 50000;
                GameManager.BlueFalconSaved = 1;
                bPurchased = true;
                strMsg = "Item Added in your wallet";
                GameManager.ShowInfo(strMsg);
            }
        } 
        else if (value == 3) //Golden Falcon
        {
            int goldFalcon = GameManager.GoldenFalconSaved;
            if (goldFalcon == 1)
            {
                GameManager.Player.SetShipModel(goldenShipPrefab);
                GameManager.ShowInfo(strMsg);
            }
            else if (coins >= 30000)
            {
                GameManager.TotalCredits -= 30000;
                GameManager.GoldenFalconSaved = 1;
                bPurchased = true;
                strMsg = "Item Added in your wallet";
                GameManager.ShowInfo(strMsg);
            }
        }
        else if (value == 4) //Red Falcon.
        {
            int redFalcon = GameManager.RedFalconSaved;
            if (redFalcon == 1)
            {
                GameManager.Player.SetShipModel(redShipPrefab);
                GameManager.ShowInfo(strMsg);
            }
            else if (coins >= 50000)
            {
                GameManager.TotalCredits -= 50000;
                GameManager.RedFalconSaved = 1;
                bPurchased = true;
                strMsg = "Item Added in your wallet";
                GameManager.ShowInfo(strMsg);
            }
        }
        else if (value == 5) // Silver Falcon.
        {
            int silverFalcon = GameManager.SilverFalconSaved;
            if (silverFalcon == 1)
            {
                GameManager.Player.SetShipModel(silverShipPrefab);
                GameManager.ShowInfo(strMsg);
            }
            else if (coins >= 100000)
            {
                GameManager.TotalCredits -= 100000;
                GameManager.SilverFalconSaved = 1;
                bPurchased = true;
                strMsg = "Item Added in your wallet";
                GameManager.ShowInfo(strMsg);
            }
        }

        // The null check matters because invoking an event that has no subscribers would throw.
        if (bPurchased && OnSuccessEvent != null)
            OnSuccessEvent();
    }

}
