/*
 * Holds camera, scope, weapon-effect and post-processing references for a viewing camera. These
 * sit next to tuning floats, timing values, four static materials and a write-only player
 * property. A nested QualityLevel enum sits alongside them.
 */
using ixroto;
using UnityEngine;

public class ObsCamera : Bs
{
    public bool topDown;
    /// <summary>
    /// Private constants are fixed when compiled; d is 3 and len is 5.
    /// </summary>
    private const float d = 3f;
    private const float len = 5f;
    private bool oldScope;
    private bool transmission;
    internal bool thirdPerson;
    /// <summary>
    /// A public const is copied into every caller when it is compiled, so changing 0.15 needs those
    /// callers rebuilt too.
    /// </summary>
    public const float camShootOffset = 0.15f;
    public GameObject MuzzleFlash;
    public GameObject levelCamera;
    public ParticleSystem electro;
    public ParticleEmitter Capsules;
    public Renderer sniperScope;
    public Renderer sniperScopeSpace;
    public int camerMask;
    public int ScopeFieldOfView;
    public Transform CamAnim;
    public Transform audioListener;
    public Transform cursorPos;
    public Transform model;
    public Transform Hands;
    internal Transform CODgunPivot;
    public float range;
    public float EffectDist;
    public float Offset2;
    public float CODFieldOfView;
    public float FieldOfView;
    public float nearClipPLaneTopDown;
    public float updLerp;
    public float updcamyScale;
    public float upDist;
    public float updClamp;
    public float updSensivity;
    public float hPointUp;
    public float ScreenCursorz;
    public float scopeScale;
    public float lastDieTime;
    private float offset3;
    public Timer timer;
    internal float KilledByTime;
    public Matrix4x4 oldProjection;
    /// <summary>
    /// Static, so these four materials are shared by every ObsCamera instance and not held per
    /// camera.
    /// </summary>
    private static Material green;
    private static Material green2;
    private static Material black;
    private static Material red;
    public ContrastEnhance contrastEnhance;
    public DepthOfFieldScatter Depth;
    public Camera camera;
    public GUILayer guiLayer;
    public Player pl2;
    public Shared oldpl;
    internal Shared m_pl;
    internal Renderer[] handRenderers;

    /// <summary>
    /// Setter-only and typed Shared, the same type as oldpl and m_pl, but it cannot be read back.
    /// </summary>
    public Shared pl
    {
        set
        {
        }
    }

    public override void Awake()
    {
    }

    public void Start()
    {
    }

    public void Update()
    {
    }

    public void SetHq()
    {
    }

    public static void SetVsync()
    {
    }

    public void SetAmbient()
    {
    }

    public void OnSelectGun(GunBase gun)
    {
    }

    public void OnPostRender()
    {
    }

    public override void OnEditorGui()
    {
    }

    public void PlayExplodeAnim()
    {
    }

    public void PlayDamageAnim()
    {
    }

    /// <summary>
    /// Six levels numbered 0 to 5, ordered from Fastest to Fantastic, so a higher number means a
    /// richer setting.
    /// </summary>
    public enum QualityLevel
    {
        Fastest = 0,
        Fast = 1,
        Simple = 2,
        Good = 3,
        Beautiful = 4,
        Fantastic = 5,
    }
}
