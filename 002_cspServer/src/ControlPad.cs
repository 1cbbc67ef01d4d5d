/*
 * Unity component holding a HUD reference and a click time that starts at 0, with press, release,
 * drag, click and double-click methods.
 */
using UnityEngine;

public class ControlPad : MonoBehaviour {
    public GameObject hud;

    private float mLastClick = 0;
	void Update()
	{
    }



    public void OnPress(bool isdown)
    {
    }

    public void OnRelease()
    {
    }

    public void OnDrag()
    {
    }

    public void OnClick()
    {

    }

    public void OnDoubleClick()
    {
  
    }
}
