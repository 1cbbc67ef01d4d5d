// Stand-in for NGUI (the Unity UI plug-in, which can't be had here): the widgets the scripts name,
// UICamera's pointer and selection state, and NGUITools' activity checks.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public Color color { get; set; } = Color.white;
}

public class UILabel : UIWidget { }
public class UISprite : UIWidget { }
public class UISlicedSprite : UISprite { }
public class UIInput : MonoBehaviour { }
public class UIGrid : MonoBehaviour { }
public class UICheckbox : MonoBehaviour { }
public class UIFont : MonoBehaviour { }
public class UIAnchor : MonoBehaviour { }

public class UICamera : MonoBehaviour
{
    public enum ControlScheme { Mouse, Touch, Controller }

    /// <summary>How the player is steering the UI now: a setting of the stand-in.</summary>
    public static ControlScheme currentScheme = ControlScheme.Mouse;
    public static GameObject selectedObject { get; set; }
    /// <summary>The object under the pointer: the host sets it.</summary>
    public static GameObject hoveredObject { get; set; }

    public static bool IsHighlighted(GameObject go) { return go && go == hoveredObject; }
}

public static class NGUITools
{
    public static bool GetActive(GameObject go) { return go && go.activeInHierarchy; }
    public static bool GetActive(Behaviour mb) { return mb && mb.enabled && mb.gameObject.activeInHierarchy; }
}
