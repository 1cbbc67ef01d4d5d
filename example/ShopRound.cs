using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>002_cspServer's shop: a player buys a rifle from my view, once paid, once rented.</summary>
public static class ShopRound
{
    public static void Run()
    {
        Console.WriteLine("== 002_cspServer: shop ==");
        UnityEngine.SceneManagement.SceneManager.LoadScene("ShopRound");
        Network.sentCalls.Clear();
        ShopStorage.shop.Clear();
        var me = View("Me", PhotonNetwork.player);
        me.gameObject.AddComponent<PlayerController>().shopCategories = new[] { "Rifles" };
        new GameObject("Launcher").AddComponent<Launcher>().playerLink = new GameObject("Local").AddComponent<Shared>();
        var bobPlayer = new PhotonPlayer(2);
        var bob = View("Bob", bobPlayer);
        bob.weapons = new[] { Weapon("Primary", 0) };
        // The level's shop: one rifle (shop id 8), and a rentable rifle for the primary slot.
        var rifle = Weapon("Ak47", 8).GetComponent<Gun>();
        (rifle.Name, rifle.Price, rifle.number) = ("Ak47", 40, 8);
        ShopStorage.shop["Rifles"] = new Dictionary<int, ShopSellableItem> { { 8, rifle } };
        var rentable = new GameObject("Primary").AddComponent<interger>();
        rentable.num = rentable.number = 8;

        me.Money = 60;
        foreach (var round in new[] { "paid", "rented" })
        {
            // Bob's client sends BuyGun to my view; the network hands it over with Bob as sender.
            me.BuyGun(8, new PhotonMessageInfo { sender = bobPlayer });
            Console.WriteLine(round + ": my money " + me.Money + ", Bob's weapons [" + string.Join(", ", bob.weapons.Select(w => w.name))
                + "], Bob's rentals [" + string.Join(", ", bob.forRent.Select(r => r.name)) + "], sent " + Network.sentCalls.Count
                + (me.form.text == null ? "" : ", info: " + me.form.text.Replace("\n", " ")));
        }
    }

    static PlayerView View(string name, PhotonPlayer owner)
    {
        var go = new GameObject(name);
        go.AddComponent<PhotonView>().owner = owner;
        return go.AddComponent<PlayerView>();
    }

    static GameObject Weapon(string name, int numberInShop)
    {
        var go = new GameObject(name);
        go.AddComponent<Gun>().numberInShop = numberInShop;
        go.AddComponent<FiniteStateMachine>();
        return go;
    }
}
