/*
 * Holds a shop_items text asset reference; its start, update, category loading, buy, equip and
 * category-loaded handlers all have empty bodies.
 */
using UnityEngine;
using JsonFx.Json;
using ExitGames.Client.Photon;

public class Shop : MonoBehaviour
{

  public TextAsset shop_items;

  void Start()
  {
  }

  // Update is called once per frame
  void Update()
  {
  }

  public void LoadGategories()
  {
  }

  public void BuyItem()
  {

  }

  public void EquipItem()
  {

  }

  public void OnGategoryLoaded()
  {

  }
}
