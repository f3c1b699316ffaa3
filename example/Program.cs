// The example host: it does the Unity engine's part and no more. It builds the scene, loads the
// saved credits from its first argument, then plays the events typed on standard input, one a line.
using System;
using UnityEngine;
using UnityEngine.UI;

// Runs the game scripts without an engine loop. Objects get their components and inspector fields
// by hand, each object receives Start once, and each input line then becomes a SendMessage.
// GameManager reads credits from PlayerPrefs, so seeding the key here is what the scripts treat as
// the saved wallet. A missing argument gives 0, and a non-number throws.
PlayerPrefs.SetInt("TotalCredits", args.Length > 0 ? int.Parse(args[0]) : 0);

GameObject manager = new GameObject("GameManager");
Text info = manager.AddComponent<Text>();
// GameManager.ShowInfo writes through the static Instance into this Text, which the loop below
// prints after every shop event.
manager.AddComponent<GameManager>().infoText = info;
GameObject player = new GameObject("Player");
player.AddComponent<PlayerController>();
GameObject iap = new GameObject("IAPPurchase");
iap.AddComponent<InAppPurchase>();
GameObject shop = new GameObject("Shop");
BuyShipManager ships = shop.AddComponent<BuyShipManager>();
ships.blackShipPrefab = new GameObject("Black");
ships.blueShipPrefab = new GameObject("Blue");
ships.goldenShipPrefab = new GameObject("Golden");
ships.redShipPrefab = new GameObject("Red");
ships.silverShipPrefab = new GameObject("Silver");
ships.IAPPurchase = iap;
shop.AddComponent<CoinWantsBuy>().IAPPurchase = iap;
AdManager ads = shop.AddComponent<AdManager>();
ads.appId = "example-app";
ads.bannerID = "example-banner";
ads.interstialAd = "example-interstitial";
// Manager and player come first, so GameManager.Instance and GameManager.Player are already set
// when the shop's components receive Start.
foreach (GameObject o in new[] { manager, player, iap, shop })
    o.SendMessage("Start");

string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0)
        continue;
    if (words[0] == "OnTriggerEnter" || words[0] == "OnCollisionEnter")
    {
        GameObject bullet = new GameObject("bullet");
        bullet.AddComponent<Bullet>();
        // The second word is required; a collision line with only the event name throws
        // IndexOutOfRangeException.
        GameObject other = new GameObject(words[1]);
        if (words.Length > 2)
            other.tag = words[2];
        bullet.SendMessage(words[0], words[0] == "OnTriggerEnter" ? other.AddComponent<Collider>() : new Collision { gameObject = other });
        // Once Destroy has marked an object, it compares equal to null, so this reports which side
        // Bullet destroyed.
        Console.WriteLine("bullet " + (bullet == null ? "destroyed" : "remains") + ", " + other.name + " " + (other == null ? "destroyed" : "remains"));
    }
    else
    {
        // Any other line names a method on the shop's components plus an optional int, for example
        // "ShipWantbuy 1". Components without that method ignore it, and a non-numeric second word
        // throws.
        shop.SendMessage(words[0], words.Length > 1 ? int.Parse(words[1]) : null);
        // Stays null until a ship is equipped; after a replaced model is destroyed, it also
        // compares equal to null.
        GameObject model = GameManager.Player.shipModel;
        Console.WriteLine("info: " + info.text + " | credits " + GameManager.TotalCredits + ", storms " + GameManager.TotalStormCount
            + ", shields " + GameManager.TotalShieldCount + ", ship " + (model == null ? "none" : model.name));
    }
}
