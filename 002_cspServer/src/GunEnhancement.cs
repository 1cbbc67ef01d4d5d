/*
 * GunEnhancement derives from ShopSellableItem without adding fields or methods.
 */
using UnityEngine;
using System.Xml.Serialization;

public class GunEnhancement: ShopSellableItem {
}
