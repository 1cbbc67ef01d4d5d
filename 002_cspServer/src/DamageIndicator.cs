/*
 * HUD component holding up, down, left, right and show objects, a show_time and a private timer,
 * plus ShowDamage taking an angle.
 */
using UnityEngine;

public class DamageIndicator : MonoBehaviour
{
    public GameObject up;
    public GameObject down;
    public GameObject left;
    public GameObject right;
    public GameObject show;

    private float show_timer;
    public float show_time;

    void Start()
    {
    }

    void Update()
    {
    }

    public void ShowDamage(float angle)
    {
    }
}
