/*
 * A shop-sellable item subclass that adds only a string type field.
 */
using UnityEngine;
using System.Xml.Serialization;

public class CharEnhancement: ShopSellableItem {
	public string type;
}
