using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A unit of the shop; as a component it marks the weapon it stands for.
/// </summary>
public class ShopSellableItem : MonoBehaviour
{
    public int Price;
    public int number;
    public string Name;
    public int numberInShop;
}

/// <summary>
/// The shop's units by category and shop id.
/// </summary>
public static class ShopStorage
{
    public static Dictionary<string, Dictionary<int, ShopSellableItem>> shop = new Dictionary<string, Dictionary<int, ShopSellableItem>>();
}
