using System.Linq;
using UnityEngine;

/// <summary>
/// Drives the local player: shop, auto-buy, team and the AI and juggernaut modes.
/// </summary>
public class PlayerController : MonoBehaviour, IPlayerController
{
    public static PlayerController PC;
    public string[] shopCategories = new string[0];
    public bool isAiBattleplayer;
    public bool isJuggernaut;
    public int team;

    public bool hasAutoBuy { get; set; }

    void Awake()
    {
        PC = this;
    }

    /// <summary>
    /// The index of the last item in the shop's list.
    /// </summary>
    public static int GetShopItemsList()
    {
        return ShopStorage.shop.Values.Sum(c => c.Count) - 1;
    }

    public void MakeJuggernaut()
    {
        isJuggernaut = true;
    }
}

public interface IPlayerController
{
    void MakeJuggernaut();
    bool hasAutoBuy { get; set; }
}

public class GameStateCommandArgs
{
    public PlayerController Controller;
}
