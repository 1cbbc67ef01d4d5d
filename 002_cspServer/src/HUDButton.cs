/*
 * HUD button holding list, parent and HUD objects, a name string, an edit flag that starts false,
 * and an original scale.
 */
using UnityEngine;

public class HUDButton : MonoBehaviour {
    public GameObject list;
    public GameObject parent;
    public GameObject hud;
    /// <summary>
    /// This field hides the inherited Object.name, so code that reads name through a HUDButton
    /// reference gets this string, not the GameObject's name.
    /// </summary>
    public string name;
    bool edit = false;
    float original_scale;

    public void Awake()
    {
    }

    public void SetDefault()
    {
    }

    void RepositionList()
    {

    }

    void Start () 
    {
    }

    void OnPress()
    {
        
    }

    void OnDrag()
    {
        
    }

    void OnDoubleClick()
    {
      
    }
}
