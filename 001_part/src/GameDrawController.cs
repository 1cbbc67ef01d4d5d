/*
 * Plain data record for one object's mesh-editing state: selection mode, selected edges and
 * vertices, collider flags, mesh variants and busy flags such as welding, deleting and processing.
 * It derives from UnityEngine.Object rather than being a component and has no methods, so outside
 * code reads and writes every value. Its fields mirror those of Main, with a few extras such as
 * go, disableGameDraw, isBuilt and isProcessing.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
public class GameDrawController : UnityEngine.Object
{
    public enum SelectionTypeEnum
    {
        Vertex, Edge, Face
    }

    [SerializeField]
    private GameObject go;
    public bool disableGameDraw = false;

    /* ########## Public Variables ########## */
    public SelectionTypeEnum selectionType = SelectionTypeEnum.Vertex;
    public MeshCollider meshCollider;
    public Mesh mesh;
    public Quaternion rotationOffset = Quaternion.identity;
    public Quaternion qtemp;

    public System.Object editorRef = null;
    public bool forceReattach = false;
    /// <summary>
    /// Keyed by collider, so each collider can appear only once; the bool is a per-collider flag.
    /// </summary>
    public Dictionary<Collider, bool> colliders = new Dictionary<Collider, bool>();
    /// <summary>
    /// Only s has an initializer; m and r take the bool default, so all three start false.
    /// </summary>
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
    public bool isBuilt = false;
    public bool isWelding = false;
    public bool isDeleting = false;
    public bool isProcessing = false;

    public List<Mesh> meshes = new List<Mesh>();
    public Mesh original = null;    //*< Original reference >*//
    public int selectedMesh = 0;
    public Mesh workingMesh = null;
    public bool forceUpdate = false;
    public bool colliderOwner = false;
    public bool FreezeEditMode = false;

    [SerializeField] object m_decimationManager;
    [SerializeField] object m_decimationAttribs;
    public bool isInit = false;
}
