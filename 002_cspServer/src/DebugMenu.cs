using UnityEngine;

public class DebugMenu : MonoBehaviour
{
    public UILabel label;
    public GameObject menu;

    private bool active = false;

    // Use this for initialization
    void Start()
    {
    }

    /// <summary>
    /// Debug text is reloaded every time the menu is shown.
    /// </summary>
    void OnEnable()
    {
        LoadDebug();
    }

    void LoadDebug()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Only flips the flag; showing or hiding the menu must follow from it elsewhere.
    /// </summary>
    public void Toggle()
    {
        active = !active;
    }
}
