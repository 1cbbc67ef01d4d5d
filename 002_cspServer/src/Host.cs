/*
 * Host setup panel holding player and time sliders, mobile and private checkboxes and a server
 * name object. It has one method per control and keeps a private GameType field.
 */
using UnityEngine;

public class Host : MonoBehaviour
{
    public GameObject player_slider;
    public GameObject time_slider;
    public GameObject mobile_checkbox;
    public GameObject private_checkbox;
    public GameObject server_name;
    GameType m_gametype;

    /// <summary>
    /// Takes a GameObject rather than a GameType value.
    /// </summary>
    public void SetMode(GameObject obj)
    {
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnPlayerCountChanged(float value)
    {
    }

    void OnTimeChanged(float value)
    {
    }

    void OnRoomName(string name)
    {
    }

    void OnMobile(bool value)
    {
    }

    void OnPrivate(bool value)
    {
    }
}
