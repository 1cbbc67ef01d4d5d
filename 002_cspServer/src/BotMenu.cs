/*
 * Unity component that holds SWAT and T bot count objects, with add and remove methods for each
 * side.
 */
using UnityEngine;

public class BotMenu : MonoBehaviour {
    public GameObject swat_count;
    public GameObject t_count;

    void Start()
    {
    }

    void Update()
    {
    }

    void AddSWATBot()
    {
    }

    void RemoveSWATBot()
    {
    }

    void AddTBot()
    {
    }

    void RemoveTBot()
    {
    }
}
