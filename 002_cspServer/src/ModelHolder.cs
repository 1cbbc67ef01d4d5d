/*
 * Hides and restores a pooled model. Hide can snapshot and disable the renderers and behaviours
 * under the model before it deactivates the GameObject. UnHide makes itself its pool's current
 * holder, restores that snapshot and reactivates the object.
 */
using UnityEngine;
public class ModelHolder {
    public Pool _Pool;
    public Transform model;
    /// <summary>
    /// Hide fills these and UnHide reads them. oldComponents[i] keeps the enabled state of
    /// components[i] and stays false for anything that is neither a Renderer nor a Behaviour.
    /// </summary>
    Component[] components;
    bool[] oldComponents;
    internal bool HideCompnents = false;
    public void Hide()
    {
        if (HideCompnents)
        {
            components = model.GetComponentsInChildrenOnly<Component>();
            oldComponents = new bool[components.Length];
            for (int i = 0; i < oldComponents.Length; i++)
            {
                var c = components[i];
                if (c is Transform || c is Renderer)
                {
                    if (c is Renderer)
                    {
                        oldComponents[i] = ((Renderer)c).enabled;
                        ((Renderer)c).enabled = false;
                    }
                    continue;
                }
                if (c is Behaviour)
                {
                    oldComponents[i] = ((Behaviour)c).enabled;
                    ((Behaviour)c).enabled = false;
                }
            }
        }
        model.gameObject.SetActive(false);
    }
    public void UnHide()
    {
        _Pool.curent = this;
        // The null check covers UnHide running before any snapshotting Hide. Each Hide retakes the
        // snapshot, so UnHide restores the state the latest Hide saw.
        if (HideCompnents && components != null)
        {
            foreach (var item in components)
            {
                if (item is Renderer)
                    ((Renderer)item).enabled = oldComponents[components.SelectIndex(item)];
                else if (item is Behaviour)
                    ((Behaviour)item).enabled = oldComponents[components.SelectIndex(item)];
            }
        }
        model.gameObject.SetActive(true);
    }
}
