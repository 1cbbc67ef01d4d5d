/*
 * Gun derives from ShopSellableItem and adds no members of its own.
 */
using UnityEngine;
using System.Xml.Serialization;

public class Gun: ShopSellableItem{}
