/*
 * Unity panel that runs Load each time it is enabled. It holds Inspector references to username,
 * stat, friend, clan input, rank sprite and menu objects.
 */
using UnityEngine;

public class AccountPanel : MonoBehaviour
{
    public GameObject username;
    public GameObject stat_panel;
    public GameObject stat_item;
    public GameObject stat_list;
    public GameObject friend_panel;
    public GameObject friend_list;
    public GameObject friend_item;

    public GameObject clan_input;

    public GameObject rank_sprite;

    public GameObject menu_system;
    public GameObject disable;
    public GameObject enable;

    void Update()
    {
    }

    public void OnEnable()
    {
        // Because OnEnable is public, other code can also call it directly to run Load again.
        Load();
    }

    void Clear(UIGrid list)
    {
    }

    public void Load()
    {
    }

    public void LoadSetClan()
    {
    }

    public void LoadStats()
    {
    }

    public void LoadFriends()
    {
    }
}
