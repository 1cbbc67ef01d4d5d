/*
 * Panel holding username, stat panel, stat item, stat list and rank sprite objects and a private
 * PlayerView. It has public Load, LoadStats, RemoveFriend, AddFriend and Kick methods.
 */
using UnityEngine;

public class FriendPanel : MonoBehaviour
{
    public GameObject username;
    public GameObject stat_panel;
    public GameObject stat_item;
    public GameObject stat_list;

    public GameObject rank_sprite;
    private PlayerView pv;

    void Update()
    {
    }

    public void OnEnable()
    {
        
    }

    void Clear(UIGrid list)
    {
    }

    public void Load()
    {
    }

    public void LoadStats()
    {
    }

    public void RemoveFriend()
    {
    }

    public void AddFriend()
    {
    }

    public void Kick()
    {
    }
}
