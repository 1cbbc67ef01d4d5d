using System;
using System.Collections;
using System.Collections.Generic;
using Hashtable = ExitGames.Client.Photon.Hashtable;
using UnityEngine;
using ProtoBuf;
using Random = UnityEngine.Random;
using AnimationState = UnityEngine.AnimationState;
using AnimationPlayMode = UnityEngine.AnimationPlayMode;

/// <summary>
/// The protobuf contract marks this type for protobuf-net serialization. Only members carrying
/// their own ProtoMember attributes take part in it.
/// </summary>
[ProtoContract]
public class Player : Shared {
    //GameObject
    public UnityEngine.GameObject detonator, kamikazeSound;
    public Renderer gunPlaceHodlerRenderers, mobileRenderer;
    public LineRenderer lineRenderer;
    public Transform gunPlaceHolder, muzzleFlash, UpperBone, flagPlace, MuzzleFlash3;
    /// <summary>
    /// The animation names must match the clip names on the character model exactly. A mismatched
    /// name means the clip is never found.
    /// </summary>
    private const string crouchRunAnim = "crouch_run";
    private const string idleAnim = "idle";
    private const string crouchIdleAnim = "crouch";
    private const string runAnim = "run";
    private const string jumpAnim = "jump";
    private const string playerCrouchAnim = "playerCrouch";
    //Sounds
    public AudioClip buySound, FlashLightSound, exhaused, spraySound, kamikazeSoundExpl;
    public AudioClip[] bulletric;
    public AudioClip[] fallSound;
    //Bools
    public bool Crouch = false, running = false;
    /// <summary>
    /// exploded belongs to the explode path, and reverseWayPoint and wayPointi drive the bot's
    /// waypoint walking. Resetting them while a bot is walking changes which waypoint it heads for
    /// next.
    /// </summary>
    private bool gunSelected = false, reverseWayPoint = false, exploded = false;
    internal bool boughtBarricade = false, androidCrouch = false;
    //Ints
    public int left = 0, right = 0, lastRotUpdate = 0, safeDamege = 3;
    private int wayPointi = 0, lasti = 0;
    private int[] next;
    //Floats
    public float androidDroppedWeaponDestroyTime = 0, crouchSpeed = 5f, q3Speed;
    public float q3Vel, q3minVel, lastStreff = 0, sprayed, lastHitSound = 0;
    /// <summary>
    /// DifusseStart and EPressTime record when an action began. Durations are measured from these
    /// times, so they must be set before the action's timing is read.
    /// </summary>
    private float timedropped, DifusseStart = 0.0f, runEnergy = 0.0f, lastReachable = 0, EPressTime;
    //Arrays
    public string[] TerrorSkinsNewStr, CTerrorSkinsNewStr, TerrorSkinsDefStr, CTerrorSkinsDefStr, CTerrorSkinsMobileStr, TerrorSkinsMobileStr;
    /// <summary>
    /// A private counterpart to the public guns array. The two are separate fields, so changes to
    /// one do not show in the other.
    /// </summary>
    private GunBase[] m_guns;
    public GunBase[] guns;
    public GunBase lastGun;
    /// <summary>
    /// These static arrays are shared by every Player instance. Each holds a single effect name,
    /// and changing one affects all players at once.
    /// </summary>
    private static string[] blends = new string[] { "motion-blur" };
    private static string[] blends5 = new string[] { "frost" };
    private static string[] blendsR = new string[] { "frostExp" };
    internal GunBase gun;
    //Scripts
    public C4 c4;
    public Knife Knife;
    public Awp awp;
    public Ak47 ak47;
    public Ak47 m4;
    public Deagle deagle;
    public Grenade grenade, smokeGrenade, flashGrenade;
    public Shotgun shotgun;
    /// <summary>
    /// Holds the components switched together when the flashlight toggles. SetFlashLight runs as an
    /// RPC, so each client toggles its own copy.
    /// </summary>
    public Behaviour[] FlashLight;
    //Lights
    public Light FlashLightDir;
    /// <summary>
    /// Awake
    /// </summary>
    public override void Awake() {
    }
    /// <summary>
    /// Start
    /// </summary>
    public override void Start() {
    }
    /// <summary>
    /// Reset
    /// </summary>
    public override void Reset() {
    }
    /// <summary>
    /// Init
    /// </summary>
    public override void Init() {
    }
    /// <summary>
    /// Init model
    /// </summary>
    public override void InitModel() {
    }
    /// <summary>
    /// Init animations
    /// </summary>
    private void InitAnimations() {
    }
    /// <summary>
    /// Update
    /// </summary>
    public override void Update() {
    }
    /// <summary>
    /// Update fixed
    /// </summary>
    public void UpdateFixed() {
    }
    /// <summary>
    /// Update line renderer
    /// </summary>
    public void UpdateLineRenderer() {
    }
    /// <summary>
    /// Update local player
    /// </summary>
    public void UpdateLocal() {
    }
    /// <summary>
    /// Update aim bot
    /// </summary>
    public void UpdateAimBot() {
    }
    /// <summary>
    /// Update path
    /// </summary>
    public void UpdatePath() {
    }
    /// <summary>
    /// Update kamikaze
    /// </summary>
    protected void UpdateKamikaze() {
    }
    /// <summary>
    /// Update bot
    /// </summary>
    protected void UpdateBot() {
    }
    /// <summary>
    /// Update shooting bot
    /// </summary>
    private void UpdateShootBot() {
    }
    /// <summary>
    /// Update Fzx
    /// </summary>
    private void UpdateFzx() {
    }
    /// <summary>
    /// Update always
    /// </summary>
    private void UpdateAlways() {
    }
    /// <summary>
    /// Update other
    /// </summary>
    private void UpdateOther() {
    }
    /// <summary>
    /// Update players rotation
    /// </summary>
    private void UpdateRotation() {
    }
    /// <summary>
    /// Update players movement
    /// </summary>
    private void UpdateMove() {
    }
    /// <summary>
    /// Update players input
    /// </summary>
    private void UpdateInput() {
    }
    /// <summary>
    /// Fills ammo
    /// </summary>
    /// <param name="fill">Fill boolean</param>
    public void FillAmmo(bool fill = false) {
    }
    /// <summary>
    /// Buy a barricade
    /// </summary>
    public void BuyBarricade() {
    }
    /// <summary>
    /// Rotate player
    /// </summary>
    protected void Rotate(float d) {
    }
    /// <summary>
    /// Select last gun
    /// </summary>
    public void LastGun() {
    }
    /// <summary>
    /// Find gun with id
    /// </summary>
    /// <param name="i">ID</param>
    public void FindGun(int i) {
    }
    /// <summary>
    /// Select gun in array
    /// </summary>
    public void SelectWeapon(int arrayID) {
    }
    /// <summary>
    /// Select previous gun
    /// </summary>
    public void PrevGun() {
    }
    /// <summary>
    /// Select next gun
    /// </summary>
    public void NextGun() {
    }
    /// <summary>
    /// Called, when player connected
    /// </summary>
    public override void OnPlConnected() {
    }
    //Effects
    public Material[] MuzzleFlashMaterials;
    /// <summary>
    /// Editor GUI
    /// </summary>
    public override void OnEditorGui() {
    }
    /// <summary>
    /// Holds the opponent the aim bot is currently tracking. It is kept as the shared base type so
    /// that both players and bots can be targets.
    /// </summary>
    private Shared AimBotenemy;
    /// <summary>
    /// Called from unity if collider is hit with controller
    /// </summary>
    public override void OnControllerColliderHit(ControllerColliderHit hit) {
    }
    /// <summary>
    /// Called for Photon3 serialize varibables
    /// </summary>
    public override void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info) {
    }
    /// <summary>
    /// Called when destroyed
    /// </summary>
    public override void OnDestroy() {
    }
    /// <summary>
    /// Selects gun
    /// </summary>
    private void OnSelectGun() {
    }
    /// <summary>
    /// Set player weight
    /// </summary>
    /// <param name="s">Weight name</param>
    /// <param name="f">Value</param>
    public void SetWeight(string s, float f) {
    }
    /// <summary>
    /// Sets a flashlight (RPC)
    /// </summary>
    [RPC]
    public void SetFlashLight(bool value) {
    }
    /// <summary>
    /// RPC set player climb
    /// </summary>
    [RPC]
    public override void SetClimb(bool v) {
    }
    /// <summary>
    /// Takes a gun
    /// </summary>
    [RPC]
    public void TakeGun() {
    }
    /// <summary>
    /// Drop a weapon
    /// </summary>
    [RPC]
    public void DropWeapon(int patrons, int global, Vector3 v) {
    }
    /// <summary>
    /// Creates a spray
    /// </summary>
    /// <param name="pos">Position</param>
    /// <param name="rot">Rottaion Quaternion</param>
    /// <param name="tag">Spray Tag</param>
    [RPC]
    public void Spray(Vector3 pos, Quaternion rot, string tag) {
    }
    /// <summary>
    /// RPC Jump player
    /// </summary>
    /// <param name="dir">Direction</param>
    [RPC]
    public override void Jumper(Vector3 dir) {
    }
    /// <summary>
    /// RPC stref setter
    /// </summary>
    [RPC]
    private void SetStref(bool value) {
    }
    /// <summary>
    /// RPC set run
    /// </summary>
    [RPC]
    private void SetRun(bool value) {
    }
    /// <summary>
    /// RPC set crouch
    /// </summary>
    [RPC]
    private void SetCrouch(bool value) {
    }
    /// <summary>
    /// RPC select gun
    /// </summary>
    /// <param name="i">Select gun id</param>
    [RPC]
    public void SelectGun(int i) {
    }
    /// <summary>
    /// Set player life (Using NetworkViewID)
    /// </summary>
    [UnityEngine.RPC]
    public override void SetLife(int life, NetworkViewID id) {
    }
    /// <summary>
    /// Set player life (photonviewid)
    /// </summary>
    [UnityEngine.RPC]
    public override void SetLife(int life, PhotonViewID id) {
    }
    /// <summary>
    /// Set player life (view object)
    /// </summary>
    protected override void SetLife(int life, object viewID) {
    }
    /// <summary>
    /// Set player life (only int, no view argument)
    /// </summary>
    [RPC]
    public override void SetLife2(int life) {
    }
    /// <summary>
    /// Player die
    /// </summary>
    /// <param name="args">args in bytes</param>
    public override void RPCDie(params byte[] args) {
    }
    /// <summary>
    /// RPC player jump
    /// </summary>
    [RPC]
    private void Jump() {
    }
    /// <summary>
    /// RPC die player
    /// </summary>
    /// <param name="args">args in bytes</param>
    [RPC]
    protected override void Die(byte[] args) {
    }
    /// <summary>
    /// Set Player NetworkViewID
    /// </summary>
    [RPC]
    public override void SetPlayerView(NetworkViewID pv) {
    }
    /// <summary>
    /// Set Player photonviewid
    /// </summary>
    [RPC]
    public override void SetPlayerView(PhotonViewID pv) {
    }
    /// <summary>
    /// RPC player add bomb
    /// </summary>
    [RPC]
    public void AddBomb() {
    }
    /// <summary>
    /// Sets electro shoot
    /// </summary>
    [RPC]
    public override void SetElectro() {
    }
    /// <summary>
    /// Player explode
    /// </summary>
    public void RPCExplode() {
    }
    /// <summary>
    /// RPC Player exploded
    /// </summary>
    [RPC]
    private void Explode() {
    }
    /// <summary>
    /// RPC Set player ping
    /// </summary>
    [RPC]
    public override void SetPingFps(int fps, int ping, int Errors) {
    }
    /// <summary>
    /// RPC set navmesh link off
    /// </summary>
    [RPC]
    public override void SetNavMeshLinkOff() {
    }
    /// <summary>
    /// RPC set navmeshes link on
    /// </summary>
    [RPC]
    public override void SetNavMeshLinkOn(Vector3 pos) {
    }
    /// <summary>
    /// RPC play Buy sound
    /// </summary>
    [RPC]
    public void BuySound() {
    }
    /// <summary>
    /// RPC player convert
    /// </summary>
    [RPC]
    public override void Convert() {
    }
    /// <summary>
    /// RPC player teleport
    /// </summary>
    /// <param name="pos">Position</param>
    [RPC]
    public override void Telerport(Vector3 pos) {
    }
    /// <summary>
    /// Set or not player left mouse
    /// </summary>
    [RPC]
    public void SetMouseButton(bool value) {
    }
    /// <summary>
    /// This is an RPC, so the scope state is mirrored on every client that receives the call.
    /// </summary>
    [RPC]
    public void SetScope(bool obj) {
    }
    /// <summary>
    /// RPC player end reload 
    /// </summary>
    [RPC]
    public void EndReload() {
    }
    /// <summary>
    /// RPC player reload
    /// </summary>
    [RPC]
    public void Reload() {
    }
    /// <summary>
    /// Offline, the result depends on the local player's live position. It can change from frame to
    /// frame, so it should be re-evaluated each time it is needed rather than cached.
    /// </summary>
    bool CanFollow() {
        // Following is allowed in two cases. Online it is always allowed. Offline it needs a local
        // player, this player within twice the bot spawn distance of it, and a game mode other
        // than deathmatch. Operator precedence matters here: the offline tests are grouped and
        // then OR'd with the online test. Removing those parentheses would mix the distance check
        // into the online branch.
        return (SceneManager.Location == Location.Offline && NetworkHandler.Nh.myPlayer != null && Vector3.Distance(NetworkHandler.Nh.myPlayer.transform.position, transform.position) < BotManager.Bm.spawnDistance * 2 &&
        GameND.gamePlay != GameND.GameMode.DeathMatch) || SceneManager.Location != Location.Offline;

    }
    /// <summary>
    /// The branch order sets precedence: a missing target is handled first, then a target that may
    /// not be followed, then the follow case.
    /// </summary>
    IEnumerator FollowCamera() {
        // With no target the first branch is taken before CanFollow is evaluated. CanFollow reads
        // the local player's transform, so it is only consulted once a target exists.
        if (IsEmpty(TargetPlayer)) {
        } else
            if (!CanFollow()) {
        } else {
        }
        // The coroutine yields one frame in every branch, so a caller starting it never finishes
        // it synchronously.
        yield return null;
    }
}
