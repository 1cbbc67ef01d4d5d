/*
 * Holds the state of a lobby and menu screen: which Menu screen is current and which came before,
 * Photon RoomInfo arrays, map and feature-request search text, a scoreboard index and several
 * string-keyed dictionaries. The class also declares many handlers and three setter-only
 * properties. All of this sits in one class with a nested Menu enum.
 */
using System.Collections.Generic;
using ixroto;
using LitJson;
using Photon;
using UnityEngine;
using Random = UnityEngine.Random;

public class LoaderGui : Bs
{
    private const int wide = 800;
    public bool ConnectToMasterServer;
    private Timer timer;
    private Timer timer2;
    public Loader LoaderPrefab;
    public GUIText money;
    public OnScoreBoardDelegate on_scoreboard_received;
    public GameObject MenuSystem;
    public Camera myCamera;
    private bool banned;
    public Rect imagesize;
    private RoomInfo[] getrooms;
    private string olds;
    public GUITexture image;
    /// <summary>
    /// The current screen, typed by the nested Menu enum; oldMenu has the same type, so any of the
    /// eleven values 0 to 10 can be saved and restored.
    /// </summary>
    private Menu menu;
    private Menu oldMenu;
    private bool CreateFeature;
    private string featureTitle;
    private string featureDesciption;
    private string featureTags;
    /// <summary>
    /// A jagged array: each entry is its own string array, the same shape as selectedFeature.
    /// </summary>
    public string[][] featureList;
    private string[] selectedFeature;
    private string featureSearch;
    private int featureOrder;
    private int featureGetId;
    private string featureGetUser;
    private bool sameDay;
    private bool friendsOnly;
    private int scoreboardi;
    /// <summary>
    /// Nullable, so it can hold no value at all as well as any int, 0 included.
    /// </summary>
    private int? selectedExt;
    public Texture2D donate;
    public string[] prevVersions;
    private RoomInfo[] rooms2;
    public string filterSearch;
    public bool LowPing;
    public string mapSearch;
    public bool addMap;
    public string addmapUrl;
    private int sortAlphabeticaly;
    private MapStats[] mps;
    private bool connectToIP;
    public bool androidOnly;
    private string tabl;
    private string tablCr;
    /// <summary>
    /// String-to-string lookup; roomGroup below maps strings to counts or indices as int.
    /// </summary>
    private Dictionary<string, string> FindMapCache;
    private Dictionary<string, int> roomGroup;
    internal bool HideRoom;
    public bool HostAndroidOnly;


    /// <summary>
    /// Static, so one dictionary is shared by every LoaderGui instance; it starts out null.
    /// </summary>
    private static Dictionary<string, bool> isDaeCache = null;

    public override void Awake()
    {
    }

    public void Start()
    {
    }

    private void LoadDicts()
    {
    }

    private void OnMainSiteLoaded()
    {
    }

    public void OnReceivedRoomList()
    {
    }

    public void RefreshRooms()
    {
    }

    public void QuickJoin()
    {
    }

    public void Update()
    {
    }

    public void Refresh()
    {
    }

    public void OnGUI()
    {
    }

    public void ShowOldGui()
    {
    }

    private void Window(int id)
    {
    }

    private void ViewAllVersions()
    {
    }

    private void FeatureReq()
    {
    }

    private void SuperMod(string a)
    {
    }

    private void ConfirmWindow(System.Action act)
    {
    }

    private void FeatureGet(int aprove, string user = "")
    {
    }

    private void SelectGameType()
    {
    }

    public void About()
    {
    }

    public void ScoreBoard()
    {
    }

    public void DownScoreBOard(int i)
    {
    }

    public void OnScoreboardReceived(string text)
    {
    }

    private void PreviousVersions()
    {
    }

    private void PreSelect()
    {
    }

    public void SelectSinglePlayer()
    {
    }

    private void SelectServer()
    {
    }

    internal void SelectLan()
    {
    }

    private void DrawServers(List<string> servers)
    {
    }

    internal void ConnectToPhoton(string serv)
    {
    }

    public void OnMasterServerEvent(MasterServerEvent msEvent)
    {
    }

    /// <summary>
    /// Setter-only: callers can assign a bool but can never read it back.
    /// </summary>
    public bool ShowDonwloadadbleMpas
    {
        set
        {
        }
    }

    private void SelectMap()
    {
    }

    private void AddMap()
    {
    }

    private void MapButton(string map)
    {
    }

    public void ShowLoading(bool show)
    {
    }

    private void SelectHost()
    {
    }

    internal void JoinGame(RoomInfo host)
    {
    }

    /// <summary>
    /// Setter-only and typed WWW, so it takes a download handle but exposes nothing to read.
    /// </summary>
    public WWW LoadingMap
    {
        set
        {
        }
    }

    internal void Host()
    {
    }

    public void OnServerInitialized()
    {
    }

    public void OnConnectedToServer()
    {
    }

    public void OnCreatedRoom()
    {
    }

    public void OnJoinedRoom()
    {
    }

    private static void LoadLevel()
    {
    }

    public void OnPhotonCreateRoomFailed()
    {
    }

    public void OnConnectedToPhoton()
    {
    }

    public void OnDisconnectedFromPhoton()
    {
    }

    public void OnPhotonRandomJoinFailed()
    {
    }

    public void OnPhotonJoinGameFailed()
    {
    }

    public void OnPhotonJoinRoomFailed()
    {
    }

    public void OnFailedToConnect(NetworkConnectionError error)
    {
    }

    public void OnFailedToConnectToPhoton()
    {
    }

    /// <summary>
    /// Setter-only and typed float, although a player count is a whole number.
    /// </summary>
    public float maxPlayers
    {
        set
        {
        }
    }

    /// <summary>
    /// Values are numbered explicitly from 0 to 10, so a screen cast to or from int keeps the same
    /// number even if entries are reordered.
    /// </summary>
    private enum Menu
    {
        PreSelect = 0,
        selectHost = 1,
        SelectMap = 2,
        Settings = 3,
        SelectServer = 4,
        About = 5,
        ScoreBoard = 6,
        SelectType = 7,
        SelectLang = 8,
        FeatureReq = 9,
        PreviousVersions = 10,
    }
}
