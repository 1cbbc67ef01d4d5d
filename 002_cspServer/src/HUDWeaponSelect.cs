/*
 * HUD weapon selector holding item, list, panel and HUD objects plus the selected item and weapon.
 * It exposes an OnWeaponChange event with an int argument.
 */
using System;
using UnityEngine;

public class HUDWeaponSelect : MonoBehaviour
{
    public GameObject weapon_item;
    public GameObject weapon_list;
    public GameObject weapon_panel;
    public GameObject hud;

    public GameObject selected_item;
    public GameObject selected_weapon;

    bool edit = false;

    public event Action<int> OnWeaponChange;

    int old_gun;

    /// <summary>
    /// Defaults to 3 in code; a value set in the Inspector takes its place.
    /// </summary>
    public int WPCount = 3;

    void Update()
    {
    }

    public void ChangeWeaponTo(int arrayId)
    {
    }
    
    public void SwitchWeapon()
    {
    }

	void Clear()
	{
	}

    public void LoadWeapons()
    {
    }
}
