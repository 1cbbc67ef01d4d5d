/*
 * Gameplay settings panel holding ragdoll, blood, autoswitch and color checkbox objects, with one
 * method for each option that takes the new bool value.
 */
using UnityEngine;

public class GameplaySettings : MonoBehaviour
{
    public GameObject ragdoll_checkbox;
    public GameObject blood_checkbox;
    public GameObject autoswitch_checkbox;
    public GameObject color_checkbox;

    void OnEnable()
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

    void OnRagdolls(bool value)
    {
    }

    void OnBlood(bool value)
    {
    }

    /// <summary>
    /// The name is spelled DisalbeChat, and any message or reference that calls it must use that
    /// exact spelling.
    /// </summary>
    void DisalbeChat(bool value)
    {
    }

    void OnAutoSwitch(bool value)
    {
    }

    void OnColor(bool value)
    {
    }
}
