/*
 * Edit-mode component that holds per-object mesh-editing state and links the attached MeshFilter's
 * mesh to a TopoMesh. BuildData creates the TopoMesh from the shared mesh only when none exists,
 * and PerformUndoRedo forces a rebuild by clearing topoMesh before calling BuildData. The collider
 * helpers keep a dictionary from each collider to its saved enabled state, so DisableColliders and
 * EnableColliders work as a pair. They loop over snapshots of the keys, so destroyed colliders can
 * be removed during the loop.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

[ExecuteInEditMode]
public class Main : MonoBehaviour
{
    public enum SelectionTypeEnum
    {
        Vertex, Edge, Face
    }

    /* ########## Public Variables ########## */
    public SelectionTypeEnum selectionType = SelectionTypeEnum.Vertex;
    public MeshCollider meshCollider;
    public Mesh mesh;
    public Quaternion rotationOffset = Quaternion.identity;
    public Quaternion qtemp;

    public System.Object editorRef = null;
    public bool forceReattach = false;
    public Dictionary<Collider, bool> colliders = new Dictionary<Collider, bool>();
    public bool m, r, s = false;
    public List<TopoEdge> selectedEdgeID = new List<TopoEdge>();
    public Dictionary<int, TopoVertex> selectedVerts = new Dictionary<int, TopoVertex>();
    public bool OnSelection = false;
    public float drawVerteciesSize = 0.02f;
    public List<int> extrudedTrisRef = new List<int>();
    public List<Vector2> extrudedUvsRef = new List<Vector2>();
    public Dictionary<int, int[]> subMeshList = new Dictionary<int, int[]>();

    public int ID = 0;
    public int[] triangles;
    public TopoMesh topoMesh = null;
    public Matrix4x4 transformationMatrix = Matrix4x4.identity;
    public TopoVertex rayVert1 = null, rayVert2 = null, rayVert3 = null;
    public bool isInside = false;
    public bool clicked = false;
    public float vertexSizeSlider = 0.1f;
    public bool isWelding = false;
    public bool isDeleting = false;

    public List<Mesh> meshes = new List<Mesh>();
    public Mesh original = null;    //*< Original reference >*//
    public int selectedMesh = 0;
    public Mesh workingMesh = null;
    public bool forceUpdate = false;
    public bool colliderOwner = false;
    public bool FreezeEditMode = false;

    object m_decimationManager;
    object m_decimationAttribs;
    public bool isInit = false;


    public void SetEditorRef(System.Object obj)
    {
        editorRef = obj;
    }

    public void BuildData()
    {
        // Requires a MeshFilter on this object; without one, GetComponent returns null and the
        // next access throws.
        mesh = GetComponent<MeshFilter>().sharedMesh;
        if (topoMesh == null)
        {
            // The triangle count is the index count divided by three, e.g. 36 indices give 12
            // triangles; an existing topoMesh is kept, so callers set it to null to force a
            // rebuild.
            topoMesh = new TopoMesh(numOfVertices: mesh.vertices.Length, numOfTriangles: (mesh.triangles.Length / 3));
        }
    }

    public void PerformUndoRedo()
    {
        Mesh undoRedoMesh = GetComponent<MeshFilter>().sharedMesh;

        topoMesh = new TopoMesh(numOfVertices: undoRedoMesh.vertexCount, numOfTriangles: (undoRedoMesh.triangles.Length / 3));


        mesh = undoRedoMesh;
        original = undoRedoMesh;

        // A mesh with at most 65535 vertices clears subMeshList; above that, e.g. 70000, mesh
        // switches to workingMesh, and if that is null the rebuild below is skipped and the
        // TopoMesh built above stays.
        if (mesh.vertexCount <= 65535)
        {
            subMeshList.Clear();
        }
        else
        {
            mesh = workingMesh;
        }

        meshes.Clear();
        if (mesh != null)
        {
            // BuildData re-reads sharedMesh into mesh, so even when workingMesh was picked, mesh
            // ends up as the MeshFilter's mesh.
            topoMesh = null;
            BuildData();
            original = null;
        }

    }


    //public function
    public void AddNewMaterial(Material newMaterial)
    {

    }

    public void AssignNewMaterial(Material matertial)
    {
    }

    public void BuildSubMesh(int[] setTriangles, int subMeshID)
    {
    }

    public void SaveManager(IList decimationManager)
    {
        this.m_decimationManager = decimationManager;
    }

    public void SaveDecimationAttribs(IList decimationAttribs)
    {
        m_decimationAttribs = decimationAttribs;
    }

    public void SetMesh(Mesh mesh)
    {

    }

    public void AddCollider(Collider c)
    {
        // Dictionary.Add throws ArgumentException on a duplicate key, so registering the same
        // collider twice, e.g. by calling GetGameObjectcolliders again, throws.
        colliders.Add(c, true);
    }

    public void DisableColliders()
    {
        // ToList takes a snapshot of the keys so RemoveCollider can change the dictionary during
        // the loop; Unity's == null is also true for destroyed colliders.
        foreach (Collider c in colliders.Keys.ToList())
        {
            if (c == null)
            {
                RemoveCollider(c);
            }
            else
            {
                // Saves the current state before disabling so EnableColliders can restore it; a
                // second call before EnableColliders would save false.
                colliders[c] = c.enabled;
                c.enabled = false;
            }
        }
    }

    public void EnableColliders()
    {
        foreach (Collider c in colliders.Keys.ToList())
        {
            if (c == null)
            {
                RemoveCollider(c);
            }
            else
            {
                c.enabled = colliders[c];
            }
        }
    }

    public void GetGameObjectcolliders()
    {
        AddColliders(GetComponents<Collider>());
    }

    public void AddColliders(Collider[] carr)
    {
        foreach (var c in carr)
        {
            AddCollider(c);
        }
    }

    public void removeAllColliders()
    {
        foreach (var c in colliders.Keys.ToList())
        {
            RemoveCollider(c);
        }
    }

    /// <summary>
    /// Unlike DisableColliders, this records no state, so a later EnableColliders restores the last
    /// saved values.
    /// </summary>
    public void deactivateAll()
    {
        foreach (var c in colliders.Keys.ToList())
        {
            if (c != null)
                c.enabled = false;
            else
                RemoveCollider(c);
        }
    }

    public void deactivateAll(Collider[] carr)
    {
        foreach (var c in carr)
        {
            c.enabled = false;
        }
    }

    public void resetAll(Collider[] carr)
    {
        foreach (var c in carr)
        {
            c.enabled = true;
        }
    }

    public void RemoveCollider(Collider c)
    {
        colliders.Remove(c);
    }
}
