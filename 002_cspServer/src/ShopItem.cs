/*
 * Holds one shop entry's labels, sprites, item type and bought flag; its click handler does
 * nothing.
 */
using UnityEngine;

public class ShopItem : MonoBehaviour
{

  /// <summary>
  /// Values are explicit and non-contiguous: casting 31 gives charEnhancementGroup, while 1 matches
  /// no name.
  /// </summary>
  public enum ItemType
  {
    guns = 0,
    maps = 10,
    gunEnhancementGroup = 20,
    charEnhancementCategory = 30,
    charEnhancementGroup = 31,
    tokens = 99
  };

  public UILabel itemName;
  public UILabel price;
  public UILabel endDate;
  public UISprite icon;
  public UISprite currency_icon;
  public UISprite purchased;
  public ItemType itemType;
  public bool bought;

  void OnClick()
  {
  }
}
