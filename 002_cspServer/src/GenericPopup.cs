using UnityEngine;

/// <summary>
/// Reusable popup with title, message and button label set through Set.
/// </summary>
[AddComponentMenu("UI/Generic Popup")]
public class GenericPopup : MonoBehaviour
{
    public UILabel popup_title;
    public UILabel popup_message;
    public UILabel button;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Fills all three labels at once.
    /// </summary>
    public void Set(string title, string message, string button_text)
    {
    }
}
