/*
 * Builds a fresh scene for each test the way the host does. Each test then drives the shop, ads
 * and bullet through SendMessage and checks PlayerPrefs, the info text, success-event counts and
 * destroyed objects. GameManager, PlayerPrefs, Store and the success events are static and outlive
 * a test, so the constructor zeroes the saved keys, and tests restore Store.Paid and unsubscribe
 * their handlers.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// GameManager, PlayerPrefs and the store are static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    private readonly Text info;
    private readonly PlayerController player;
    private readonly GameObject shop = new GameObject("Shop");
    private readonly GameObject black = new GameObject("Black");

    // The scene as the engine loads it: inspector fields set, then Start sent to every object.
    public GameTests()
    {
        GameObject manager = new GameObject("GameManager");
        info = manager.AddComponent<Text>();
        manager.AddComponent<GameManager>().infoText = info;
        GameObject playerObject = new GameObject("Player");
        player = playerObject.AddComponent<PlayerController>();
        GameObject iap = new GameObject("IAPPurchase");
        iap.AddComponent<InAppPurchase>();
        // Only the black and blue prefabs are assigned; the other ship prefabs stay null here.
        BuyShipManager ships = shop.AddComponent<BuyShipManager>();
        ships.blackShipPrefab = black;
        ships.blueShipPrefab = new GameObject("Blue");
        ships.IAPPurchase = iap;
        shop.AddComponent<CoinWantsBuy>().IAPPurchase = iap;
        // Start reassigns GameManager.Instance and GameManager.Player to this test's objects,
        // replacing those left behind by an earlier test.
        foreach (GameObject o in new[] { manager, playerObject, iap, shop })
            o.SendMessage("Start");
        // Zeroed after Start because PlayerPrefs keeps values across tests.
        foreach (string key in new[] { "TotalCredits", "TotalStormCount", "TotalShieldCount", "BlackFalconSaved", "BlueFalconSaved" })
            PlayerPrefs.SetInt(key, 0);
    }

    [Fact]
    public void ShipShopBuysThenEquips()
    {
        int events = 0;
        BuyShipManager.ShipDelegate count = () => events++;
        BuyShipManager.OnSuccessEvent += count;
        GameManager.TotalCredits = 40000;
        shop.SendMessage("ShipWantbuy", 1);
        // Trace: 40000 credits and id 1 are expected to leave 10000, so 30000 is charged.
        // BlackFalconSaved becomes 1, the event fires once, and the ship is not yet equipped.
        Assert.Equal((10000, 1, 1, "Item Added in your wallet"), (GameManager.TotalCredits, GameManager.BlackFalconSaved, events, info.text));
        Assert.Null(player.shipModel);

        // With the black ship already saved, the same id equips it instead of charging again.
        shop.SendMessage("ShipWantbuy", 1);
        GameObject first = player.shipModel;
        Assert.Equal(("Black(Clone)", player.transform, "Enjoy Your Jet"), (first.name, first.transform.parent, info.text));
        shop.SendMessage("ShipWantbuy", 1);
        // A repeat equip destroys the previous clone, which now compares equal to null, and puts a
        // new one in its place.
        Assert.True(first == null && player.shipModel != null);

        shop.SendMessage("ShipWantbuy", 2);
        shop.SendMessage("ShipWantbuy", 6);
        // Neither id 2 with 10000 credits nor id 6 changes the credits, the saved blue ship or the
        // event count.
        Assert.Equal((10000, 0, 1), (GameManager.TotalCredits, GameManager.BlueFalconSaved, events));
        // The event is static, so this handler would keep counting in later tests unless removed.
        BuyShipManager.OnSuccessEvent -= count;
    }

    [Fact]
    public void StormsBoughtWithCredits()
    {
        int events = 0;
        CoinWantsBuy.CartDelegate count = () => events++;
        CoinWantsBuy.OnSuccessEvent += count;
        GameManager.TotalCredits = 20000;
        shop.SendMessage("StormdWantbuy", 3);
        // Trace: 20000 credits and id 3 are expected to spend all 20000 and add 20 storms.
        Assert.Equal((0, 20, 1, "Item Added in your wallet"), (GameManager.TotalCredits, GameManager.TotalStormCount, events, info.text));
        CoinWantsBuy.OnSuccessEvent -= count;
    }

    [Fact]
    public void ShieldsWithTooFewCreditsGoThroughTheStore()
    {
        GameManager.TotalCredits = 29000;
        shop.SendMessage("ShieldWantbuy", 4);
        // 29000 credits is too few for id 4, so the purchase goes to the store, which answers
        // unpaid and leaves everything unchanged.
        Assert.Equal((29000, 0, "Purchase failed"), (GameManager.TotalCredits, GameManager.TotalShieldCount, info.text));
        try
        {
            Store.Paid = true;
            shop.SendMessage("ShieldWantbuy", 4);
            // A paid store adds 30 shields without touching the credits.
            Assert.Equal((29000, 30, "Item Added in your wallet"), (GameManager.TotalCredits, GameManager.TotalShieldCount, info.text));
        }
        finally
        {
            Store.Paid = false;
        }
    }

    private static string Ads(string interstitialId)
    {
        AdManager ads = new GameObject("Ads").AddComponent<AdManager>();
        ads.bannerID = "banner";
        ads.interstialAd = interstitialId;
        StringWriter output = new StringWriter();
        TextWriter console = Console.Out;
        // Ads report only by writing lines, so output is captured here and restored in finally
        // even if a call throws.
        Console.SetOut(output);
        try
        {
            ads.gameObject.SendMessage("Start");
            ads.ShowBannerAd();
            ads.ShowInterstialsAd();
            ads.ShowInterstialsAd();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    [Fact]
    public void AdsShowTheInterstitialAndLoadTheNext()
    {
        // InterstitialAd.Show clears its loaded flag, so two printed lines mean a new interstitial
        // was loaded between the two shows.
        Assert.Equal(2, Ads("inter").Split("Interstitial inter shown").Length - 1);
        // An empty ad unit id never loads, so no interstitial line appears, while the banner still
        // shows.
        string noInterstitial = Ads("");
        Assert.Contains("Banner banner shown at Top", noInterstitial);
        Assert.DoesNotContain("Interstitial", noInterstitial);
    }

    [Fact]
    public void BulletDestroysWhatItHits()
    {
        (GameObject, GameObject) Hit(string method, string name)
        {
            GameObject bullet = new GameObject("bullet");
            bullet.AddComponent<Bullet>();
            GameObject other = new GameObject(name);
            bullet.SendMessage(method, method == "OnTriggerEnter" ? other.AddComponent<Collider>() : new Collision { gameObject = other });
            return (bullet, other);
        }
        (GameObject bullet, GameObject other) = Hit("OnTriggerEnter", "rock");
        Assert.True(bullet == null && other == null);
        (bullet, other) = Hit("OnCollisionEnter", "enemy");
        Assert.True(bullet == null && other == null);
        (bullet, other) = Hit("OnCollisionEnter", "rock");
        // A trigger hit on a rock destroys both objects, and so does a collision with an enemy. A
        // collision with a rock destroys only the bullet.
        Assert.True(bullet == null && other != null);
    }
}
