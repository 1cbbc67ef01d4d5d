/*
 * Networked per-player state on a RadarPoint: score, money, rank, team, clan, skin and voice
 * flags, changed through [RPC] handlers. Many handlers call IsMySkin first and return when it
 * fails, so a call that reaches every copy changes only the copies that pass. For voice,
 * USpeakInitializeSettings hooks USpeakOnSerializeAudio to the USpeakerUdp, which sends chunks to
 * the voice RPC on the other copies. There the bytes enter the SpeakerVoice packet queue.
 */
using System;
using System.Text.RegularExpressions;
using UnityEngine;
using USpeak;
using System.Linq;
using BitStream = ExitGames.Client.Photon.BitStream;

using ProtoBuf;

[ProtoContract]
public class PlayerView : RadarPoint
{
    public bool bot;
    public bool registered;
    public bool PacketsReceived;
    public bool ShowRadarPoint = true;
    public bool votedKick = false;
    public bool kamikaze = false;
    public bool friend;
    public bool inClan;
    public bool talk;

    public int PlayerPing;
    public int ErrorCount;
    public int PlayerFps;

    public int Kills;
    public int Deaths;
    public int rank;
    public int KickVotes;
    public int skin;
    public int multikill;
    public int btsCount;
    public int mk;
    public int Money;
    public float dieTime = 0;
    public float lastTimeKill;
    public float timeStart;
    public float lastTimeVoiceReceved;
    /// <summary>
    /// Holds the last total TotalKillsSet passed on, used only to skip resending it.
    /// </summary>
    private float _TotalKills;

    [ProtoMember(1)]
    public Team team = Team.none;

    internal float lastChat;
    private float _moneyAdd;
    public string PlayerName;
    public string clanTag;
    public string vers;
    public Shared pl;
    public PlType plType = PlType.human;
    public Type type = Type.None;

    internal Texture2D face;

    public AudioClip[] multiKillSounds;
    public AudioClip[] FragLeft;
    /// <summary>
    /// Keeps the exact delegate added in OnPlConnected, so OnDestroy can remove that same instance.
    /// </summary>
    private Action playerListInvalidated;

    /// <summary>
    /// This and the four properties below have only empty setters, so assigned values are dropped
    /// and can't be read back.
    /// </summary>
    public int Captures
    {
        set { }
    }

    public int HeadShots
    {
        set { }
    }

    public int goldMedals
    {
        set { }
    }

    public int TotalDeaths
    {
        set { }
    }

    public int moneyAdd
    {
        set { }
    }

    public enum Type
    {
        None,
        Mod,
        Android,
        IOS
    }

    public override void Awake()
    {
        base.Awake();
    }

    public void Start()
    {
    }

    public override void Update()
    {
        base.Update();
    }

    public override void OnPlConnected()
    {
        base.OnPlConnected();
        pl = Launcher.mc().playerLink;
        // Assigning the field inside the += keeps the subscribed lambda for OnDestroy. The lambda
        // reads team when the event fires, not when it subscribes.
        pl.playerListInvalidateEvent += playerListInvalidated = () => MonoBehaviourEx.Map(team, UpdatePoint);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        if (pl)
            pl.playerListInvalidateEvent -= playerListInvalidated;
    }

    public void OnInspectorGUI()
    {
    }

    /// <summary>
    /// For the locally owned object it only makes sure a USpeakerUdp exists. For other copies it
    /// decides whether a SpeakerVoice plays, creating one on first use and otherwise toggling
    /// enabled.
    /// </summary>
    void UpdateSpeak()
    {
        if (GetComponent<USpeakerUdp>() == null && BaseGameNet.com.IsMy(tr))
        {
            gameObject.AddComponent("USpeakerUdp");
        }
        if (BaseGameNet.com.IsMy(tr))
        {
            return;
        }
        // Playback needs the talk flag, a CharacterSoundController that is missing or not in a win
        // state, and fog on in RenderSettings.
        var istalk = talk && (GetComponent<CharacterSoundController>() == null || !GetComponent<CharacterSoundController>().isWin) && RenderSettings.fog;
        if (istalk)
        {
            foreach (var speak in FindObjectsOfType<SpeakerVoice>())
            {
                // While the room is open, any talking, non-winning SpeakerVoice within 12 units of
                // this player's pl cancels playback.
                if (!speak.GetComponent<CharacterSoundController>().isWin && speak.talk && speak.speaker.pl != null && Position.Distance(speak.speaker.pl.position, pl.position) < 12 && com.photon.room.isOpen)
                {
                    istalk = false;
                    break;
                }
            }
        }
        var sv = GetComponent<SpeakerVoice>();
        if (istalk)
        {
            if (sv == null)
            {
                var comp = gameObject.AddComponent("SpeakerVoice") as SpeakerVoice;
                comp.hideFlags = HideFlags.HideInInspector | HideFlags.HideAndDontSave;
                comp.voiceNet.spatialBlend = 1;
                comp.voiceNet.maxDistance = float.MaxValue;
                comp.voiceNet.rolloffMode = AudioRolloffMode.Linear;
                comp.AddSource(false);
            }
            else if (!sv.enabled)
            {
                sv.enabled = true;
            }
        }
        else
        {
            if (sv != null)
            {
                sv.enabled = false;
            }
        }
    }

    /// <summary>
    /// The data argument is not read. Each call adds one more onSerializeAudio handler, and each
    /// handler sends every chunk.
    /// </summary>
    public void USpeakInitializeSettings(short data)
    {
        GetComponent<USpeakerUdp>().sendType = USpeaker.SendType.ByteArray;
        GetComponent<USpeakerUdp>().onSerializeAudio += USpeakOnSerializeAudio;
    }

    /// <summary>
    /// Here lastTimeVoiceReceved is the send timestamp. Example: after a send at 5.00 s, a chunk at
    /// 5.05 s goes out with Any and the stamp stays. One at 5.15 s with stream set goes AfterDelay
    /// and moves the stamp to 5.15.
    /// </summary>
    public void USpeakOnSerializeAudio(byte[] data)
    {
        if (lastTimeVoiceReceved + .1f < Time.timeSinceLevelLoad && USpeaker.instance.stream)
        {
            apc((x, e) => x.GetComponent<PlayerView>().SendMessage("voice", data, e), PhotonTargets.Others, DataReceivedMode.AfterDelay);
            lastTimeVoiceReceved = Time.timeSinceLevelLoad;
        }
        else
        {
            apc((x, e) => x.GetComponent<PlayerView>().SendMessage("voice", data, e), PhotonTargets.Others, DataReceivedMode.Any);
        }
    }

    public void ShowFace(string txt)
    {
        if (!RadarPoint.canShow(tr)) return;
        // Removes every Hash entry whose Value is false before the text goes to the view's owner.
        Hash.RemoveAll(x => !x.Value);
        Touser(photonView.owner, x => SetText(txt, form.anch, false, 1), DataReceivedMode.Any);
    }

    private static Action emptyAction = () => { };

    /// <summary>
    /// Only the IsMySkin copy forwards totals, and zero or a repeat is ignored. Example: with 5
    /// stored, 5 does nothing, while 6 sets Kills on others via OthersBuffered and stores 6. The
    /// local Kills is untouched.
    /// </summary>
    public void TotalKillsSet(int value)
    {
        if (!IsMySkin())
        {
            return;
        }
        if (value != 0 && value != _TotalKills)
        {
            apc((x, i) => x.Kills = value, PhotonTargets.OthersBuffered, DataReceivedMode.Fast);
            _TotalKills = value;
        }
    }

    /// <summary>
    /// On the IsMySkin copy, and only when TerrainChecker.hasAvatar is set, it downloads a face
    /// texture through UriCache. It stores that texture in face and sends its PNG bytes through
    /// apc.
    /// </summary>
    [RPC]
    public void SetAvatar()
    {
        if (!IsMySkin())
        {
            return;
        }
        apl(delegate
        {
            if (TerrainChecker.hasAvatar)
            {
                var PlFaceLink = "http://avatars.example/images/no.jpg";
                StartCoroutine(UriCache.u.DownloadTexture(PlFaceLink, null, obj => { }, (asset, url) =>
                                                                                                               {
                                                                                                                   // Only an arrival while face is still null is put
                                                                                                                   // into UriCache.u.list. Later arrivals just replace
                                                                                                                   // face.
                                                                                                                   if (face == null)
                                                                                                                   {
                                                                                                                       UriCache.u.list[url] = asset;
                                                                                                                   }
                                                                                                                   face = asset;
                                                                                                                   apc(Array.Create(face.EncodeToPNG()), PhotonTargets.AllBuffered, DataReceivedMode.Fast);
                                                                                                               })
                    );
            }
        });
    }

    [RPC]
    internal virtual void MakeJuggernaut()
    {
        if (IsMySkin())
        {
            IPlayerController playerController = this.pc();
            if (playerController != null)
            {
                playerController.MakeJuggernaut();
            }
        }
    }

    /// <summary>
    /// There is no ownership check: every receiving copy runs ChangeTeamInputBattle with index t on
    /// its own PlayerController.
    /// </summary>
    [RPC]
    public void SetTeam(int t)
    {
        new FiniteStateMachine.ChangeTeamInputBattle() { TeamIndex = t }.Execute(new GameStateCommandArgs() { Controller = gameObject.GetComponent<PlayerController>() });
    }

    [RPC]
    public virtual void SetPlayerDeaths(int PlayerDeaths)
    {
        if (!IsMySkin())
        {
            return;
        }
        Deaths = PlayerDeaths;
    }

    [RPC]
    public void SetBot(bool bot)
    {
        Debug.Log("SetBot");
        if (!IsMySkin())
        {
            return;
        }
        this.bot = bot;
        // Only true reaches the PlayerController. Passing false clears bot but leaves
        // isAiBattleplayer as it was.
        if (bot)
        {
            var playerController = gameObject.GetComponent<PlayerController>();
            if (playerController != null)
            {
                playerController.isAiBattleplayer = true;
            }
        }
    }

    /// <summary>
    /// Every receiver marks remote views whose pl.type, read as an int, equals value. Example:
    /// value 2 gives them Type.Android.
    /// </summary>
    [RPC]
    public void setMod(int value)
    {
        foreach (var p in FindObjectsOfType<PlayerView>())
        {
            if (!p.photonView.isMine && (int)p.pl.type == value)
            {
                p.type = (Type)value;
            }
        }
        // An int outside PlType, such as 99, stores 0 rather than an undefined enum value.
        this.pl.type = Enum.IsDefined(typeof(PlType), value) ? (PlType)value : 0;
    }

    [RPC]
    public void setClan(string clanTag)
    {
        // The pattern finds any character outside 0-9 and a-z. So "abc1" or an empty string
        // replaces clanTag, while "Abc" leaves the old tag.
        if (!Regex.IsMatch(clanTag, @"[^0-9a-z]"))
        {
            this.clanTag = clanTag;
        }
        foreach (var player in plr())
        {
            if (player.MyClan)
            {
                player.ClanChanged();
            }
        }
        // The two checks clear inClan on each remote player, then set it again only where its
        // clanTag equals this one's.
        foreach (var point in FindObjectsOfType<RadarPoint>())
        {
            if (!point.photonView.isMine && point.GetComponentInParent<PlayerView>().inClan)
            {
                point.GetComponentInParent<PlayerView>().inClan = false;
            }
            if (!point.photonView.isMine && !point.GetComponentInParent<PlayerView>().inClan && point.GetComponentInParent<PlayerView>().clanTag == this.clanTag)
            {
                point.GetComponentInParent<PlayerView>().inClan = true;
            }
        }
    }

    [RPC]
    public void SetKamikaze(bool k)
    {
        if (!IsMySkin())
        {
            return;
        }
        kamikaze = k;
        if (k)
            InvokeRepeating("KamikazeTimer", 1, 1);
        else
            CancelInvoke("KamikazeTimer");
    }

    /// <summary>
    /// Rewrites the flag every second while the repeat runs, so a false written directly to
    /// kamikaze lasts at most a second.
    /// </summary>
    void KamikazeTimer()
    {
        kamikaze = true;
    }

    [RPC]
    public virtual void SetPlType(int value)
    {
        if (!IsMySkin())
        {
            return;
        }
        this.pl.plType = Enum.IsDefined(typeof(PlType), value) ? (PlType)value : 0;
    }

    [RPC]
    public void SetDefMoney(int score, int money)
    {
        if (!IsMySkin())
        {
            return;
        }
        Kills = score;
        Money = money;
    }

    [RPC]
    public void GiveMoney(int money)
    {
        if (!IsMySkin())
        {
            return;
        }
        Money += money;
    }

    /// <summary>
    /// Both BuyGun RPC forms check IsMySkin and then hand info.sender to the object overload.
    /// </summary>
    [RPC]
    public void BuyGun(int arrayID, NetworkMessageInfo info)
    {
        if (!IsMySkin())
        {
            return;
        }
        BuyGun(arrayID, info.sender);
    }

    [RPC]
    public void BuyGun(int arrayID, PhotonMessageInfo info)
    {
        if (!IsMySkin())
        {
            return;
        }
        BuyGun(arrayID, info.sender);
    }

    /// <summary>
    /// The price comes out of this view's Money, while rentals, weapons and replies use the
    /// sender's PlayerView from GetPlayerByChannel.
    /// </summary>
    public void BuyGun(int arrayID, object from)
    {
        var player = from as PhotonPlayer;
        var playerLink = Launcher.mc().playerLink;
        var playerView = playerLink.GetPlayerByChannel(player);
        // arrayID 1000 bypasses the shop and only sends a SetAvatar RPC back to the sender.
        if (arrayID == 1000)
        {
            photonView.RPC("SetAvatar", player);
            return;
        }
        // IDs above GetShopItemsList() + 8 are ignored, and the category index is arrayID - 8.
        // Example: a result of 20 caps IDs at 28, so ID 30 returns and ID 10 reads
        // shopCategories[2].
        var shopIndex = PlayerController.GetShopItemsList() + 8;
        if (arrayID > shopIndex)
        {
            return;
        }
        var unit = ShopStorage.shop[PlayerController.PC.shopCategories[arrayID - 8]][arrayID];
        // With enough Money the item goes to BuyToClient and the method ends. The rest runs only
        // when Money is short.
        if (Money >= unit.Price)
        {
            Money -= unit.Price;
            if (Money < 0)
            {
                Money = 0;
            }
            BuyToClient(arrayID, unit, playerView, player);
            return;
        }
        playerView.callSaves.FindCall(playerView.callSaves.call(arrayID, 0));
        var count = playerView.forRent.Count(i => i.number == unit.number);
        var claim = new ClaimBullet();
        claim.callerID = arrayID.ToString();
        claim.position = transform.position;
        claim.all = count;
        claim.freeBullet = 0;
        // If the sender holds no gun with this numberInShop, the count returns in a
        // SetGunsAvailable RPC. Otherwise the slot is 2 plus the state index, and the count covers
        // only inactive rentals when that index is at most 2.
        if (!playerView.weapons.Any(x => x.GetComponentInChildren<Gun>().numberInShop == arrayID))
        {
            photonView.RPC("SetGunsAvailable", player, arrayID, playerView.forRent.Count(i => i.number == unit.number));
        }
        else
        {
            Info("<b>In slot: </b>" + (2 + playerView.weapons.First(x => x.GetComponentInChildren<Gun>().numberInShop == arrayID).GetComponent<FiniteStateMachine>().currentState.Index) + "\n<b>Count: </b>" + (playerView.weapons.First(x => x.GetComponentInChildren<Gun>().numberInShop == arrayID).GetComponent<FiniteStateMachine>().currentState.Index <= 2 ? playerView.forRent.Count(i => i.number == unit.number && !i.active) : playerView.forRent.Count(i => i.number == unit.number)));
        }
        // For each enabled interger with num equal to unit.number, the query yields it once per
        // sender weapon of the same name. First adds the first non-empty result to forRent and
        // throws InvalidOperationException if none exists.
        playerView.forRent.Add((from o in ModData.CollectData<interger>("interger")
                                where o.enabled
                                select from p in playerView.weapons
                                       where p.name == o.gameObject.name
                                          && o.num == unit.number
                                       select o).First(s => s.Any()));
        SendMessage("SimpleBonus", "Your new weapon: " + unit.Name, SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// The slot is 2 plus the state index of this view's first weapon with that numberInShop, so
    /// index 0 shows slot 2. First throws if there is none.
    /// </summary>
    [RPC]
    public void SetGunsAvailable(int arrayID, int count)
    {
        if (!IsMySkin())
        {
            return;
        }
        Info("<b>In slot: </b>" + (2 + weapons.First(x => x.GetComponentInChildren<Gun>().numberInShop == arrayID).GetComponent<FiniteStateMachine>().currentState.Index) + "\n<b>Count: </b>" + count);
    }

    /// <summary>
    /// There is no ownership check. A first autobuy uses up one BuyDonates if any are left,
    /// otherwise 10 Money here and on every GlobalGameController. After that, hasAutoBuy stops
    /// further charges.
    /// </summary>
    [RPC]
    public void Buy2(bool autoBuy, int arrayId)
    {
        var shopIndex = PlayerController.GetShopItemsList() + 8;
        if (arrayId > shopIndex)
        {
            return;
        }
        var unit = ShopStorage.shop[PlayerController.PC.shopCategories[arrayId - 8]][arrayId];
        var pc = this.pc();
        if (autoBuy && !pc.hasAutoBuy)
        {
            if (GameData.BuyDonates > 0)
            {
                GameData.BuyDonates -= 1;
            }
            else
            {
                Money -= 10;
                foreach (GlobalGameController controller in GameObject.FindObjectsOfType(typeof(GlobalGameController)))
                {
                    controller.Money -= 10;
                }
            }
            callSaves.Add(new AutoKitSave(arrayId, 0));
            pc.hasAutoBuy = true;
            CharacterSoundController.isWin = true;
        }
        if (GameData.BuyDonates > 0)
        {
            SendMessage("Info", "<b>You can buy " + GameData.BuyDonates + " item(s)</b>");
        }
        else
        {
            SendMessage("Info", "<b>Your money:</b> " + Money);
        }
    }

    [RPC]
    public virtual void SetKills(int score)
    {
        if (!IsMySkin())
        {
            return;
        }
        Kills = score;
    }

    [RPC]
    public void SetSkin(int skin)
    {
        if (!IsMySkin())
        {
            return;
        }
        this.skin = skin;
    }

    /// <summary>
    /// The float is truncated, and above 10 it is divided by GameData.DivisionNumber using integer
    /// division. Example: 45.7 becomes 45, and a divisor of 5 gives 9.
    /// </summary>
    [RPC]
    public void SetRank(float rank)
    {
        if (!IsMySkin())
        {
            return;
        }
        var num = (int)rank;
        if (num > 10)
        {
            num /= GameData.DivisionNumber;
        }
        // Before num is stored, each remote view whose rank equals num + 1 is bumped. With num 9,
        // a rank of 10 becomes 11.
        foreach (var point in FindObjectsOfType<RadarPoint>())
        {
            if (!point.photonView.isMine && point.GetComponentInParent<PlayerView>().rank - 1 == num)
            {
                point.GetComponentInParent<PlayerView>().rank++;
            }
        }
        this.rank = num;
    }

    [RPC]
    public void SetName(string s)
    {
        if (s == "noname" || s == "")
        {
            return;
        }
        var findGameName = this.findGameName();
        if (!string.IsNullOrEmpty(s))
        {
            if (findGameName != s)
            {
                apc((x, i) => x.CurrentPlayerName = s, PhotonTargets.OthersBuffered, DataReceivedMode.Fast);
                CurrentPlayerName = s;
                // PlayerName gets findGameName's value, not s, while CurrentPlayerName gets s both
                // locally and on other clients.
                PlayerName = findGameName;
            }
        }
    }

    [RPC]
    public virtual void VoteKick(string who)
    {
    }

    [RPC]
    public virtual void Kick(PhotonMessageInfo info)
    {
        // Only a master-client kick is obeyed. It shows the cursor, enables child cameras,
        // deactivates this object tree and disconnects.
        if (!info.sender.isMasterClient)
        {
            return;
        }
        Screen.showCursor = true;
        GetComponentsInChildren<Camera>().ForSet(obj => obj.enabled = true);
        gameObject.SetActiveRecursively(false);
        Launcher.mc().Disconnect();
    }

    [RPC]
    void SetRegistered(bool registered)
    {
        if (!IsMySkin())
        {
            return;
        }
        this.registered = registered;
    }

    [RPC]
    public void SetVers(string vers)
    {
        this.vers = vers;
        if (pl != null)
        {
            pl.InvalidatePlayerList();
        }
    }

    /// <summary>
    /// Each missing link from SpeakerVoice to its packet queue drops the packet silently. The timer
    /// is enabled before the id check, so a dropped packet can still switch it on.
    /// </summary>
    [RPC]
    void voice(byte[] data)
    {
        var bitStream = new BitStream(data);
        var speakerVoice = GetComponent<SpeakerVoice>();
        if (speakerVoice == null)
        {
            return;
        }
        var s = speakerVoice.stream;
        if (s == null)
        {
            return;
        }
        var timer = s.timer;
        if (timer == null)
        {
            return;
        }
        timer.enabled = true;
        var id = s.id;
        if (id == null)
        {
            return;
        }
        var q = id.packetQueue;
        if (ReferenceEquals(q, null))
        {
            return;
        }
        q.Serialize(bitStream);
        speakerVoice.newSample = true;
    }

    /// <summary>
    /// Only copies failing IsMySkin act. Each call adds another SpeakerVoice by name, then writes
    /// fixed values on speaker. The data argument is unused.
    /// </summary>
    [RPC]
    public void StartUspeak(short data)
    {
        if (!IsMySkin())
        {
            gameObject.AddComponent("SpeakerVoice");
            speaker.voiceSharpness = 15;
            speaker.highPass = 30;
            speaker.bufferMillisec = 150;
            speaker.flushDelayMillisec = 100;
            speaker.ping = 200;
        }
    }

    static void LoadModMaterials()
    {
        ModData.LoadMaterials();
    }
    static Func<PlayerView, bool> playerFilter;
    static Func<PlayerView, bool> otherPlayerFilter;
    static Func<PlayerView, int> playerSelector;

    static Action<string> duplicateTeamHandler = CheckDuplicateTeams;

    /// <summary>
    /// Logs every name that appears more than once among the Team enum names and passes it to
    /// duplicateTeamHandler, which by default is this method. The name argument is not read.
    /// </summary>
    static void CheckDuplicateTeams(string name)
    {
        var list = Enum.GetNames(typeof(Team));
        list.Where(x => list.Count(xx => xx == x) > 1).ForEach(x => {
                                                                   DebugConsole.Log("existing <b>" + x + "</b> found in team enum", true);
                                                                   duplicateTeamHandler(x);
                                                               }
            );
    }
}
