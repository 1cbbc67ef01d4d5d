/*
 * Unity component holding a scroll view and an item object, with a public OnClick.
 */
using UnityEngine;

public class ButtonTest : MonoBehaviour
{
    public GameObject scroll_view;
    public GameObject item;

    void Start()
    {
    }

    void Update()
    {
    }

    public void OnClick()
    {
    }
}
