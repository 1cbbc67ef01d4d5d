/*
 * Map derives from ShopSellableItem and declares no members of its own.
 */
using UnityEngine;
using System.Xml.Serialization;

public class Map : ShopSellableItem {
}
