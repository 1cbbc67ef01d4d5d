/*
 * Controls settings panel holding sensitivity sliders and checkboxes for inverting X and Y, shoot
 * and jump. Each control has its own method that takes the new float or bool value.
 */
using UnityEngine;

public class ControlSettings : MonoBehaviour
{
    public GameObject sensx_slider;
    public GameObject sensy_slider;
    public GameObject invertx_checkbox;
    public GameObject inverty_checkbox;
    public GameObject shoot_checkbox;
    public GameObject jump_checkbox;
    /// <summary>
    /// Held as a UICheckbox component, whereas the other controls are held as GameObject and need a
    /// GetComponent call to reach their widget.
    /// </summary>
    public UICheckbox dynamic_pad;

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

    void OnPad(bool value)
    {
    }

    void OnSensX(float value)
    {
    }

    void OnSensY(float value)
    {
    }

    void OnInvertX(bool value)
    {
    }

    void OnInvertY(bool value)
    {
    }

    void OnShoot(bool value)
    {
    }

    void OnJump(bool value)
    {
    }
}
