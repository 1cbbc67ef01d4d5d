/*
 * Edit-mode component that keeps a decimation manager and an attribute object, passed in by
 * callers, as untyped references, alongside an init flag and smoothing angle hidden from the
 * Inspector.
 */
using UnityEngine;

[ExecuteInEditMode]
public class DecimationTarget : MonoBehaviour
{
    [HideInInspector]
    public bool isInit = false;
    [HideInInspector]
    public float smoothingAngle = 60.0F;

    object m_decimationManager;
    object m_decimationAttribs;

    public void SaveManager(object decimationManager)
    {
        m_decimationManager = decimationManager;
    }

    public void SaveDecimationAttribs(object decimationAttribs)
    {
        m_decimationAttribs = decimationAttribs;
    }

    public void SetMesh(Mesh mesh)
    {

    }

    public void OnDisable()
    {
    }
}
