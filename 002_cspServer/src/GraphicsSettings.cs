using UnityEngine;

public class GraphicsSettings : MonoBehaviour
{
    public GameObject quality_slider;
    public GameObject effects_checkbox;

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

    /// <summary>
    /// Slider value arrives as a float from 0 to 1 and maps to a quality level.
    /// </summary>
    void OnQualityChange(float value)
    {
    }

    /// <summary>
    /// Public so code outside the slider can apply a preset directly.
    /// </summary>
    public void SetQualityPreset(QualityPreset preset)
    {
    }

    void OnEffects(bool value)
    {
    }
}
