using UnityEngine;

[AddComponentMenu("UI/Widget Helpers/LanguageButton")]
public class LanguageButton : MonoBehaviour
{
    public UIFont font;

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// NGUI sends OnClick to this component; nothing happens on click.
    /// </summary>
    public void OnClick()
    {
    }
}
