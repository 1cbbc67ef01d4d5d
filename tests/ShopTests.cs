/*
 * Tests the shop side of PlayerView: BuyGun asked by another player, renting when money is short,
 * SetGunsAvailable text, avatar requests, Buy2 auto-buys and avatar caching. The constructor
 * clears the static shop, cache and donate state. It gives the local view the categories Pistols
 * and Rifles and gives the buyer a Secondary and a Primary weapon. It stocks the shop with a
 * Deagle (id 8, price 30) and an Ak47 (id 9, price 50). Each id gets an interger object named
 * after the buyer's slot for it.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class ShopTests
{
    readonly PlayerView mine, buyer;
    readonly PhotonPlayer buyerPlayer = new PhotonPlayer(2);

    public ShopTests()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("test");
        Network.sentCalls.Clear();
        ShopStorage.shop.Clear();
        UriCache.u.list.Clear();
        GameData.BuyDonates = 0;
        TerrainChecker.hasAvatar = true;
        mine = View("me", PhotonNetwork.player);
        mine.gameObject.AddComponent<PlayerController>().shopCategories = new[] { "Pistols", "Rifles" };
        mine.gameObject.AddComponent<CharacterSoundController>();
        new GameObject("game").AddComponent<Launcher>().playerLink = new GameObject("local").AddComponent<Shared>();
        buyer = View("other", buyerPlayer);
        buyer.weapons = new[] { Weapon("Secondary", 8, 1), Weapon("Primary", 0, 0) };
        foreach (var (category, id, name, price) in new[] { ("Pistols", 8, "Deagle", 30), ("Rifles", 9, "Ak47", 50) })
        {
            var unit = Weapon(name, id, 0).GetComponent<Gun>();
            (unit.Name, unit.Price, unit.number) = (name, price, id);
            ShopStorage.shop[category] = new Dictionary<int, ShopSellableItem> { { id, unit } };
            // The rentable for id 8 is named Secondary and the one for 9 Primary, matching the
            // buyer's weapon objects.
            var rentable = new GameObject(id == 8 ? "Secondary" : "Primary").AddComponent<interger>();
            rentable.num = rentable.number = id;
        }
    }

    static PlayerView View(string name, PhotonPlayer owner)
    {
        var go = new GameObject(name);
        go.AddComponent<PhotonView>().owner = owner;
        return go.AddComponent<PlayerView>();
    }

    static GameObject Weapon(string name, int numberInShop, int state)
    {
        var go = new GameObject(name);
        go.AddComponent<Gun>().numberInShop = numberInShop;
        // The buyer's Secondary starts in state 1 and every other weapon in state 0.
        go.AddComponent<FiniteStateMachine>().currentState.Index = state;
        return go;
    }

    /// <summary>
    /// Every purchase is made as if asked by buyerPlayer.
    /// </summary>
    void Buy(int id) { mine.BuyGun(id, new PhotonMessageInfo { sender = buyerPlayer }); }

    [Fact]
    public void PurchaseThatPaysThenRental()
    {
        mine.Money = 80;
        // 80 money buys the Ak47 at 50, leaving 30; the buyer's last weapon is then the Ak47.
        Buy(9);
        Assert.Equal(new object[] { 30, "Ak47" }, new object[] { mine.Money, buyer.weapons.Last().name });

        // 30 cannot pay 50, so this time the weapon is rented; the buyer now owns the Ak47, so
        // unlike the next test nothing is sent.
        Buy(9);
        Assert.Equal(new object[] { 30, "<b>In slot: </b>2\n<b>Count: </b>0", "Primary" }, new object[] { mine.Money, mine.form.text, buyer.forRent.Single().name });
        Assert.Empty(Network.sentCalls);
    }

    [Fact]
    public void RentalOfAMissingWeaponSendsTheCount()
    {
        mine.Money = 40;
        // With 40 the Ak47 cannot be bought and the buyer lacks it, so one SetGunsAvailable with
        // id 9 and count 0 goes to the buyer, money stays 40 and Primary is rented.
        Buy(9);
        var call = Network.sentCalls.Single();
        Assert.Equal(new object[] { "SetGunsAvailable", buyerPlayer, 9, 0, 40, "Primary" }, new[] { call.method, call.target, call.args[0], call.args[1], mine.Money, buyer.forRent.Single().name });

        mine.weapons = buyer.weapons;
        mine.SetGunsAvailable(8, 4);
        Assert.Equal("<b>In slot: </b>3\n<b>Count: </b>4", mine.form.text);
    }

    [Fact]
    public void AvatarIdAsksBuyerAndIdsPastShopDoNothing()
    {
        mine.Money = 100;
        // Id 1000 only asks the buyer with SetAvatar; the NetworkMessageInfo call and Buy2 with id
        // 10, past the shop's two ids, leave money at 100 and the text null.
        Buy(1000);
        mine.BuyGun(10, new NetworkMessageInfo());
        mine.Buy2(true, 10);
        var call = Network.sentCalls.Single();
        Assert.Equal(new object[] { "SetAvatar", buyerPlayer, 100, null }, new[] { call.method, call.target, mine.Money, mine.form.text });
    }

    [Theory]
    [InlineData(2, 1, 100, "<b>You can buy 1 item(s)</b>")]
    [InlineData(0, 0, 90, "<b>Your money:</b> 90")]
    public void AutoBuyTakesADonateOrTenMoneyOnce(int donates, int donatesLeft, int money, string info)
    {
        GameData.BuyDonates = donates;
        var global = new GameObject("global").AddComponent<GlobalGameController>();
        global.Money = mine.Money = 100;
        // Two auto-buys of id 9 charge once: a donate if any remain (2 become 1, money stays 100),
        // else ten from both the view and GlobalGameController (100 becomes 90), and callSaves
        // holds a single entry.
        mine.Buy2(true, 9);
        mine.Buy2(true, 9);
        Assert.Equal(new[] { donatesLeft, money, money }, new[] { GameData.BuyDonates, mine.Money, global.Money });
        Assert.Equal(9, mine.callSaves.Single().arrayId);
        Assert.True(mine.pc().hasAutoBuy && mine.CharacterSoundController.isWin);
        Assert.Equal(info, mine.form.text);
    }

    [Fact]
    public void AvatarIsCachedOnceAndGoesToAll()
    {
        // The first SetAvatar caches one entry and sends to all, buffered; the second reuses that
        // cached object instead of adding another.
        mine.SetAvatar();
        var cached = UriCache.u.list.Values.Single();
        Assert.Equal(PhotonTargets.AllBuffered, Network.sentCalls.Single().target);

        mine.SetAvatar();
        Assert.Same(cached, UriCache.u.list.Values.Single());
    }
}
