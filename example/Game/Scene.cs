// The start of the game: builds in code what the engine's scene and prefabs would hold, with blank art.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds in code the objects, components and field values that the game's controllers expect.
/// Build applies the process-wide settings, then creates the boot object and one prefab per screen,
/// popup, game part and network. The small builders below each create a named child and add
/// components to it.
/// </summary>
public static class Scene
{
    /// <summary>
    /// Only these names are read from the environment. Arguments may add other names, but Build
    /// never reads them.
    /// </summary>
    public static readonly string[] SettingNames = { "GAME_DATA_DIR", "PLAYERIO_API_URL", "GAMESERVER_ROOM_PORT", "FB_USERS_FILE", "MORE_GAMES_URL", "CHARTBOOST_ADS" };
    /// <summary>
    /// One name per track. Its length sizes the level-select buttons and the game's m_levels, and
    /// the sprites, music and level prefabs below are listed in the same order: CITY first, then
    /// BEACH.
    /// </summary>
    public static readonly string[] LevelNames = { "CITY", "BEACH" };

    /// <summary>The settings from environment variables, each overridden by an argument --NAME=value.</summary>
    public static Dictionary<string, string> Settings(params string[] args)
    {
        var s = new Dictionary<string, string>();
        foreach (var name in SettingNames)
        {
            var v = Environment.GetEnvironmentVariable(name);
            // An unset or empty variable leaves the name out, so Build falls back to its default
            // for it.
            if (!string.IsNullOrEmpty(v)) s[name] = v;
        }
        foreach (var a in args)
        {
            // Each argument must begin with -- and contain =, or ArgumentException is thrown. The
            // name between them is upper-cased, and the value runs to the end. Example:
            // --game_data_dir=a=b splits at the first = and sets GAME_DATA_DIR to a=b. Arguments
            // are applied after the environment and in order, so a later one wins.
            int eq = a.IndexOf('=');
            if (!a.StartsWith("--") || eq < 0) throw new ArgumentException("expected --NAME=value: " + a);
            s[a.Substring(2, eq - 2).ToUpperInvariant()] = a.Substring(eq + 1);
        }
        return s;
    }

    /// <summary>
    /// Keyframes (0, 0) and (1, 1), both with tangent 1, make a straight line. Each popup uses it
    /// for both its show and its hide curve.
    /// </summary>
    static readonly AnimationCurve Linear = new AnimationCurve(new Keyframe(0, 0, 1, 1), new Keyframe(1, 1, 1, 1));
    static readonly Dictionary<string, AudioClip> clips = new Dictionary<string, AudioClip>();
    /// <summary>
    /// Clips are cached by name. The first request creates the clip with its length, and every
    /// later request for that name gets the same object, whatever length it passes. Example: Menu
    /// and SelectLevel both ask for menu_music and share one clip.
    /// </summary>
    static AudioClip Clip(string name, float length = 1f) { AudioClip c; if (!clips.TryGetValue(name, out c)) clips[name] = c = new AudioClip(name, length); return c; }

    /// <summary>Builds the scene (the boot object with its 15 prefabs) from the settings (default: the environment's).</summary>
    public static InitController Build(Dictionary<string, string> settings = null)
    {
        settings = settings ?? Settings();
        string v;
        if (settings.TryGetValue("GAME_DATA_DIR", out v)) Application.DataFolder = v;
        // This setting is not kept in a field here. It is written back into this process's
        // environment, where later readers of PLAYERIO_API_URL find it.
        if (settings.TryGetValue("PLAYERIO_API_URL", out v)) Environment.SetEnvironmentVariable("PLAYERIO_API_URL", v);
        if (settings.TryGetValue("FB_USERS_FILE", out v)) FB.UsersFile = v;
        int roomPort = settings.TryGetValue("GAMESERVER_ROOM_PORT", out v) ? int.Parse(v) : 8184;
        string moreGamesUrl = settings.TryGetValue("MORE_GAMES_URL", out v) ? v : "";
        // The ad service starts a new session: an earlier scene's listeners are dropped. CHARTBOOST_ADS lists what it fills
        // (interstitial, video) and "manual" keeps an ad open until `press Chartboost.Dismiss|Complete|Close`.
        ChartboostSDK.Chartboost.Reset();
        if (settings.TryGetValue("CHARTBOOST_ADS", out v))
        {
            // These are plain substring tests, so a single value such as interstitial,video,manual
            // sets all three flags. Without CHARTBOOST_ADS, the flags stay as Reset left them.
            ChartboostSDK.Chartboost.InterstitialAvailable = v.Contains("interstitial");
            ChartboostSDK.Chartboost.RewardedVideoAvailable = v.Contains("video");
            ChartboostSDK.Chartboost.AutoClose = !v.Contains("manual");
        }
        // Clearing the cache gives each built scene its own clips instead of the previous scene's.
        clips.Clear();
        InitController init = null;
        // Everything below is created inside BuildScene's callback; init is set there and returned
        // after BuildScene.
        Engine.BuildScene(() =>
        {
            var tracks = new[] { new Sprite("track_city", 2, 1), new Sprite("track_beach", 2, 1) };
            init = new GameObject("UI Root").AddComponent<InitController>();
            init.m_minTimeToWait = 1f;
            init.m_loadingPrefab = Engine.NewPrefab("Loading");
            init.m_loadingPrefab.AddComponent<LoadingController>();
            Label(init.m_loadingPrefab, "Text", "LOADING...");
            init.m_adsPrefab = Engine.NewPrefab("Ads");
            var ads = init.m_adsPrefab.AddComponent<AdsController>();
            ads.m_playsToShowAdd = 3; ads.m_timeToShowAdd = 180;
            init.m_menuPrefab = Menu(tracks);
            init.m_selectLevelPrefab = SelectLevel();
            init.m_resultsPrefab = Results(tracks);
            init.m_bragPrefab = Brag();
            init.m_removeAdsPrefab = RemoveAds();
            init.m_rateOutAppPrefab = RateApp();
            init.m_promotionPrefab = Promotion();
            init.m_moreGamesPrefab = MoreGames(moreGamesUrl);
            init.m_gameGuiPrefab = GameGui();
            init.m_gamePrefab = Game();
            init.m_networkPrefab = Network(roomPort);
            init.m_soundPrefab = Engine.NewPrefab("Sound");
            init.m_soundPrefab.AddComponent<SoundController>().listener = Go(init.m_soundPrefab, "Listener").AddComponent<AudioListener>();
            // The how-to-play popup is built inline rather than in its own method. Its OK button
            // calls hide on the popup, and the popup's object is what gets stored as the prefab.
            var howTo = Popup<HowToPlayController>("HowToPlay", out var panel);
            Label(panel, "Text", "TAP TO JUMP, TAP AGAIN IN THE AIR TO DOUBLE-JUMP. CATCH THE STARS!");
            Button(panel, "Close", "OK", howTo, "hide");
            init.m_howToPlayPrefab = howTo.gameObject;
        });
        return init;
    }

    // ---- small builders ----
    static GameObject Go(GameObject parent, string name, float x = 0, float y = 0, string tag = null)
    {
        // SetParent with false keeps local values, so the child then sits at (x, y, 0) relative to
        // its parent; z is always 0. The tag is set only when one is given.
        var g = new GameObject(name);
        g.transform.SetParent(parent.transform, false);
        g.transform.localPosition = new Vector3(x, y, 0);
        if (tag != null) g.tag = tag;
        return g;
    }
    static UILabel Label(GameObject parent, string name, string text) { var l = Go(parent, name).AddComponent<UILabel>(); l.text = text; return l; }
    static UISprite Sprite(GameObject parent, string name, string sprite) { var s = Go(parent, name).AddComponent<UISprite>(); s.spriteName = sprite; return s; }
    static UITexture Texture(GameObject parent, string name) => Go(parent, name).AddComponent<UITexture>();
    // A button with its text as a child label; target.method is the handler its inspector would name.
    static UIButton Button(GameObject parent, string name, string text, MonoBehaviour target = null, string method = null)
    {
        var b = Go(parent, name).AddComponent<UIButton>();
        // The text child is always named Label, which ScreenText relies on to show a button under
        // its own name. With no target, onClick gets no handler, and the caller adds its own.
        Label(b.gameObject, "Label", text);
        if (target != null) b.onClick.Add(new EventDelegate(target, method));
        return b;
    }
    // An animator whose clip for the trigger calls the methods (pairs of delay and name) on its own object.
    static Animator Anim(GameObject g, string trigger = null, params object[] events)
    {
        var a = g.AddComponent<Animator>();
        // events alternates delay and method name, and each pair becomes one event on the
        // trigger's clip. Example: (0.3f, "notifyAnimationEnd") adds one event 0.3 after the
        // trigger. The loop needs i + 1 inside the array, so a trailing odd element is ignored;
        // with no events, the animator gets none.
        for (int i = 0; i + 1 < events.Length; i += 2) a.AddEvent(trigger, Convert.ToSingle(events[i]), null, (string)events[i + 1]);
        return a;
    }
    static SpriteRenderer Art(GameObject g, string sprite, float w, float h) { var r = g.AddComponent<SpriteRenderer>(); r.sprite = new Sprite(sprite, w, h); return r; }

    // A popup prefab: the panel slides from above, the background fades in.
    static T Popup<T>(string name, out GameObject panel) where T : PopUp
    {
        var root = Engine.NewPrefab(name);
        var p = root.AddComponent<T>();
        p.m_background = Go(root, "Background");
        p.m_background.AddComponent<UISprite>().alpha = 0;
        // m_showEndPosition is the origin and m_hideEndPosition is (0, 800, 0). The panel is
        // created at y = 800, so a new popup's panel already equals its hide position, which
        // ScreenText reports as off-screen. The background's alpha starts at 0, matching
        // m_hideAlpha.
        p.m_panel = panel = Go(root, "Panel", 0, 800);
        p.m_showDuration = p.m_hideDuration = 0.3f;
        p.m_showCurve = p.m_hideCurve = Linear;
        p.m_showEndPosition = Vector3.zero; p.m_hideEndPosition = new Vector3(0, 800, 0);
        p.m_showAlpha = 0.7f; p.m_hideAlpha = 0;
        p.m_showSound = p.m_hideSound = Clip("whoosh", 0.3f);
        return p;
    }

    // ---- menu ----
    static GameObject Menu(Sprite[] tracks)
    {
        var root = Engine.NewPrefab("Menu");
        var m = root.AddComponent<MenuController>();
        m.m_facebookLikeUrl = "https://www.facebook.com/ParkourStarGame";
        m.m_facebookAppLikeUrl = "fb://profile/ParkourStarGame";
        m.m_menuMusic = Clip("menu_music", 60);
        Label(root, "Title", "PARKOUR STAR");
        Button(root, "Start", "START", m, "onClickStart");
        Button(root, "Like", "LIKE", m, "onClickFacebookLike");
        Button(root, "RemoveAds", "REMOVE ADS", m, "onClickRemoveAds");
        Button(root, "MoreGames", "MORE GAMES", m, "onClickMoreGames");
        // The menu's UI camera reads the swipes (disabled: only the game camera decides what is visible).
        var cam = Go(root, "MenuCamera");
        cam.AddComponent<Camera>().enabled = false;
        var input = cam.AddComponent<InputController>();
        input.m_tapsTimeGap = 0.3f; input.m_minSwipeDist = 50;

        var top = Go(root, "TopPanel");
        // Two fields share the name m_topPanel. The menu's field points to this
        // TopPanelController, while the controller's own field points to the Ranking child that
        // holds the scroll view.
        var tp = m.m_topPanel = top.AddComponent<TopPanelController>();
        tp.m_connectInfoPanel = Label(top, "ConnectInfo", "LOG IN TO SEE YOUR FRIENDS' RESULTS").gameObject;
        tp.m_topPanel = Go(top, "Ranking");
        tp.m_scrollView = Go(tp.m_topPanel, "ScrollView");
        tp.topPanelItems = new List<TopPanelItemController>();
        tp.m_topPanelItemPrefab = TopPanelItem();
        tp.m_minItemsCreation = 4; tp.m_itemOffSetY = 100; tp.m_itemSizeY = 30;

        // This button is built without a target, so its only onClick handler is the
        // TopPanelButton's onClickButton, added next. m_label is the button's own Label child,
        // found through GetComponentInChildren.
        var button = Button(top, "Connect", "CONNECT");
        var tb = button.gameObject.AddComponent<TopPanelButton>();
        button.onClick.Add(new EventDelegate(tb, "onClickButton"));
        tb.m_button = button; tb.m_label = button.GetComponentInChildren<UILabel>();
        tb.m_connectString = "CONNECT"; tb.m_inviteFriendsString = "INVITE FRIENDS"; tb.m_minClickTime = 0.5f;

        var state = Go(top, "NetworkState").AddComponent<TopPanelNetworkStateController>();
        state.m_networkStateIndicator = Go(state.gameObject, "Indicator");
        state.m_networkStateIndicator.SetActive(false);
        state.m_indicatorSprite = Sprite(state.m_networkStateIndicator, "Icon", "offline");
        state.m_indicatorLabel = Label(state.m_networkStateIndicator, "State", "OFFLINE");
        state.m_updatedStateText = "UPDATED"; state.m_updatingStateText = "UPDATING..."; state.m_offlineStateText = "OFFLINE";
        state.m_updatedStateSprite = new Sprite("updated"); state.m_updatingStateSprite = new Sprite("updating"); state.m_offlineStateSprite = new Sprite("offline");

        // The selector starts on the first track's sprite and name. It reaches the panel through
        // m_mainPanel, takes the menu camera's InputController, and its arrow buttons call its own
        // left and right handlers.
        var ts = tp.m_trackSelector = Go(top, "TrackSelector").AddComponent<TopPanelTrackSelector>();
        ts.m_mainPanel = tp; ts.m_inputController = input; ts.m_levelSprites = tracks;
        ts.m_levelSprite = Sprite(ts.gameObject, "Track", tracks[0].name);
        ts.m_levelLabels = Label(ts.gameObject, "TrackName", LevelNames[0]);
        Button(ts.gameObject, "Left", "<", ts, "onClickLeftButton");
        Button(ts.gameObject, "Right", ">", ts, "onClickRightButton");
        return root;
    }

    static GameObject TopPanelItem()
    {
        var root = Engine.NewPrefab("TopPanelItem");
        var it = root.AddComponent<ParkourStarTopPanelItemController>();
        it.m_normalTextureBackground = new Sprite("row"); it.m_playerTextureBackground = new Sprite("row_player");
        it.m_backgroundSprite = Sprite(root, "Background", "row");
        it.m_rank = Label(root, "Rank", "");
        it.m_image = Texture(root, "Picture");
        it.m_name = Label(root, "Name", "");
        it.m_value = Label(root, "Value", "");
        it.m_star = Sprite(root, "Star", "star").gameObject;
        it.m_maxNameChars = 10; it.m_maxNameCharsReplaceString = "..";
        it.m_resultStarsLabelPositionX = 40; it.m_resultPercentageLabelPositionX = 20;
        return root;
    }

    // ---- popups ----
    static GameObject SelectLevel()
    {
        var s = Popup<SelectLevelController>("SelectLevel", out var panel);
        s.m_menuMusic = Clip("menu_music", 60);
        Label(panel, "Title", "SELECT TRACK");
        s.m_levelsButton = new UIButton[LevelNames.Length];
        // One button per track, named Level1, Level2 and so on, with text such as "1 CITY". They
        // get no onClick here; the level command reaches them through m_levelsButton, whose index
        // is the track number minus one.
        for (int i = 0; i < LevelNames.Length; i++) s.m_levelsButton[i] = Button(panel, "Level" + (i + 1), (i + 1) + " " + LevelNames[i]);
        Button(panel, "HowToPlay", "HOW TO PLAY", s, "showHowToPlay");
        Button(panel, "Close", "X", s, "closeLevelSelector");
        return s.gameObject;
    }

    static GameObject Results(Sprite[] tracks)
    {
        var r = Popup<ResultsController>("Results", out var panel);
        // ResultsController keeps the adapter in m_adapter. The adapter holds the track title and
        // sprite plus three panels: record, win and lost.
        var a = r.gameObject.AddComponent<ParkourStarResultsAdapter>();
        r.m_adapter = a;
        a.m_bestResultAudio = Clip("record");
        a.m_trackTitleLabel = Label(panel, "TrackTitle", "");
        a.m_trackSprite = Sprite(panel, "Track", tracks[0].name);
        a.m_levelSprites = tracks;
        a.m_bestResultPanel = Go(panel, "RecordPanel");
        Label(a.m_bestResultPanel, "Title", "NEW RECORD!");
        a.m_bestPanelResultStar = Sprite(a.m_bestResultPanel, "Star", "star").gameObject;
        a.m_bestPanelResultLabel = Label(a.m_bestResultPanel, "Result", "");
        a.m_winPanel = Go(panel, "WinPanel");
        Label(a.m_winPanel, "Title", "TRACK COMPLETED");
        a.m_winPanelResultStar = Sprite(a.m_winPanel, "ResultStar", "star").gameObject;
        a.m_winPanelResultLabel = Label(a.m_winPanel, "Result", "");
        a.m_winPanelBestResultStar = Sprite(a.m_winPanel, "BestStar", "star").gameObject;
        a.m_winPanelBestResultLabel = Label(a.m_winPanel, "Best", "");
        a.m_lostPanel = Go(panel, "LostPanel");
        Label(a.m_lostPanel, "Title", "TRY AGAIN");
        a.m_lostPanelResultStar = Sprite(a.m_lostPanel, "ResultStar", "star").gameObject;
        a.m_lostPanelResultLabel = Label(a.m_lostPanel, "Result", "");
        a.m_lostPanelBestResultStar = Sprite(a.m_lostPanel, "BestStar", "star").gameObject;
        a.m_lostPanelBestResultLabel = Label(a.m_lostPanel, "Best", "");
        Button(panel, "Close", "OK", r, "hide");
        return r.gameObject;
    }

    static GameObject Brag()
    {
        var b = Popup<BragController>("Brag", out var panel);
        Label(panel, "Title", "YOU PASSED A FRIEND!");
        b.m_upPlayerPositionLabel = Label(panel, "UpPosition", "");
        b.m_upPlayerImageTexture = Texture(panel, "UpPicture");
        b.m_downPlayerPositionLabel = Label(panel, "DownPosition", "");
        b.m_downPlayerImageTexture = Texture(panel, "DownPicture");
        b.m_downPlayerName = Label(panel, "DownName", "");
        b.m_beatedOponentClip = Clip("beaten");
        b.m_bragMessageNameKey = "[name]";
        b.m_bragMessage = "[name] has beaten your result in Parkour Star!";
        b.m_bragButton = Button(panel, "Brag", "BRAG", b, "onClickBrag");
        Button(panel, "Close", "X", b, "onClickClose");
        return b.gameObject;
    }

    static GameObject RemoveAds()
    {
        var r = Popup<RemoveAdsController>("RemoveAds", out var panel);
        r.m_videoAvaibleText = "WATCH A VIDEO AND PLAY WITHOUT ADS";
        r.m_videoNotAvaibleText = "NO VIDEO RIGHT NOW, TRY LATER";
        r.m_videoCompletedText = "ADS REMOVED, THANK YOU!";
        r.m_contentLabel = Label(panel, "Content", "");
        r.m_watchVideoButton = Button(Go(panel, "WatchVideo"), "Button", "WATCH VIDEO", r, "onRemoveAdsClick");
        Button(panel, "Close", "X", r, "onCloseClick");
        return r.gameObject;
    }

    static GameObject RateApp()
    {
        var r = Popup<RateOurAppController>("RateOurApp", out var panel);
        r.m_googlePlayBundleId = r.m_iTunnesAppId = "com.example.parkourstar";
        r.m_initPlayedGamesToStartShowing = 3; r.m_playedGamesToShow = 5;
        Label(panel, "Text", "DO YOU LIKE PARKOUR STAR? RATE IT!");
        Button(panel, "Rate", "RATE", r, "onRateAppClick");
        Button(panel, "Later", "LATER", r, "onRemindMeLaterClick");
        Button(panel, "NoThanks", "NO, THANKS", r, "onNoThanksClick");
        return r.gameObject;
    }

    static GameObject Promotion()
    {
        var p = Popup<PromotionController>("Promotion", out var panel);
        p.m_type = PromotionController.ScreenType.LANDSCAPE;
        p.m_image = Texture(panel, "Image");
        p.m_idLabel = Label(panel, "Id", "");
        Button(panel, "Go", "PLAY NOW", p, "goUrlClick");
        Button(panel, "Close", "X", p, "closeClick");
        return p.gameObject;
    }

    static GameObject MoreGames(string url)
    {
        var m = Popup<MoreGamesController>("MoreGames", out var panel);
        m.m_urlData = url; m.m_currentGameName = "Parkour Star"; m.m_amazonBuild = false;
        m.m_minItemsCreation = 5; m.m_itemOffSetY = 0; m.m_itemSizeY = 60;
        Label(panel, "Title", "MORE GAMES");
        m.m_scrollView = Go(panel, "ScrollView").AddComponent<UIScrollView>();
        m.m_loadingLabel = Label(panel, "Loading", "LOADING...").gameObject;
        m.m_refrehPanel = Go(panel, "RefreshPanel");
        Label(m.m_refrehPanel, "Text", "NO CONNECTION");
        Button(m.m_refrehPanel, "Refresh", "REFRESH", m, "refreshPanel");
        Button(panel, "Close", "X", m, "hide");

        // Each list entry is its own prefab whose root object is also a button, so clicking it
        // calls the item's onClick. The FREE label starts inactive.
        var item = Engine.NewPrefab("MoreGamesItem");
        var it = item.AddComponent<MoreGamesItem>();
        item.AddComponent<UIButton>().onClick.Add(new EventDelegate(it, "onClick"));
        it.m_defaultUrl = "https://play.google.com/store/apps/developer?id=Example";
        it.m_backgroundSprite = Sprite(item, "Background", "row");
        it.m_imageTexture = Texture(item, "Image");
        it.m_nameLabel = Label(item, "Name", "");
        it.m_freeButton = Label(item, "Free", "FREE").gameObject;
        it.m_freeButton.SetActive(false);
        it.m_textConfiguredNameColor = Color.white;
        m.m_gameItemPrefab = item;
        return m.gameObject;
    }

    // ---- game ----
    static GameObject GameGui()
    {
        var root = Engine.NewPrefab("GameGUI");
        var g = root.AddComponent<ParkourStarGuiController>();
        g.m_percentage = Label(root, "Percentage", "0.00%");
        g.m_stars = Label(root, "Stars", "0");
        g.m_pulseEffect = Go(root, "StarPulse").AddComponent<ParticleSystem>();
        Button(root, "HowToPlay", "?", g, "showHowToPlay");
        return root;
    }

    static GameObject Game()
    {
        var root = Engine.NewPrefab("Game");
        var game = root.AddComponent<ParkourStarGameController>();
        // m_levels and m_levelNames come from LevelNames, and m_backgroundSound and m_levelPrefabs
        // list one entry per name in the same order, so index 0 is the city track and index 1 is
        // the beach.
        game.m_levels = LevelNames.Length; game.m_levelNames = LevelNames;
        game.m_backgroundSound = new[] { Clip("city_music", 60), Clip("beach_music", 60) };
        game.m_winSound = Clip("win"); game.m_loseSound = Clip("lose");

        // The camera carries the countdown, the end-game message and the close-shave star.
        var camGo = Go(root, "Camera", 0, 0, "MainCamera");
        camGo.transform.localPosition = new Vector3(3, 2, -10);
        var cc = game.m_cameraController = camGo.AddComponent<CameraController>();
        cc.m_camera = camGo.AddComponent<Camera>();
        cc.m_playerPositionOffsetX = -3; cc.m_playerMinPosixionOffsetY = -2; cc.m_playerMaxPosixionOffsetY = 2; cc.m_smothDampCameraTime = 0.1f;

        var cdGo = Go(camGo, "CountDown");
        var cd = game.m_countDownController = cdGo.AddComponent<CountDownController>();
        // Countdown events come every 0.5 after the trigger: the calls for 3, 2, 1 and go at 0,
        // 0.5, 1 and 1.5, then notifyEndCountDown at 2.
        cd.animator = Anim(cdGo, CountDownController.INITCOUNTDOWN_TRIGGER, 0f, "notifyCountDown3", 0.5f, "notifyCountDown2", 1f, "notifyCountDown1", 1.5f, "notifyCountDownGo", 2f, "notifyEndCountDown");
        cd.m_countDownSound = Clip("countdown"); cd.m_endCountDownSound = Clip("go");

        var egGo = Go(camGo, "EndGame");
        var eg = game.m_endGameController = egGo.AddComponent<EndGameController>();
        eg.m_messageObject = Go(egGo, "Message");
        eg.m_endGameMessageSprite = eg.m_messageObject.AddComponent<SpriteRenderer>();
        // The notifier sits on the message object, where the animator's event calls land, and
        // points back to the end-game controller. The animator's two events follow at 0.5 and 1.
        eg.m_messageObject.AddComponent<EndGameMessageNotifier>().m_mainController = eg;
        eg.m_endGameMessageAnimator = Anim(eg.m_messageObject, EndGameController.ENDGAMEMESSAGE_TRIGGER, 0.5f, "notifyShowConferty", 1f, "notifyEndGameMessage");
        eg.m_confetyParticles = Go(egGo, "Confetti").AddComponent<ParticleSystem>();
        eg.m_planeObject = Go(egGo, "Plane");
        eg.m_winSprite = new Sprite("message_win", 4, 2); eg.m_loseSprite = new Sprite("message_lose", 4, 2);
        eg.m_winGameWaitTime = 1f;
        eg.m_splashSound = Clip("splash"); eg.m_winSound = Clip("win"); eg.m_loseSound = Clip("lose");
        game.m_closeShaveAnimator = Anim(Go(camGo, "CloseShave"));

        game.m_playerPrefab = Player();
        game.m_levelPrefabs = new[] {
            Level(LevelNames[0], 20, 23, l => {
                // Roofs here span -5 to 20 and 23 to 45, with their tops at y = 0. The wall, 0.5
                // by 1 at x = 10, stands solid on the first roof from y = 0 to 1. The pipe at x =
                // 17 is a 1 by 0.6 trigger from y = 0 to 0.6. Star 2 hangs high, at y = 2.8.
                Star(l, 1, 5, 1); Star(l, 2, 13.5f, 2.8f); Star(l, 3, 30, 1);
                Obstacle<WallController>(l, "Wall", "Wall", 10, 0.5f, 0.5f, 1, false, "wall");
                Obstacle<PipeController>(l, "Pipe", "Pipe", 17, 0.3f, 1, 0.6f, true, "pipe");
                // The edge box, 1 by 1 at (23.5, -0.5), covers x 23 to 24 and y -1 to 0, so its
                // top is level with the roof tops. It has no art of its own; the Art child carries
                // the sprite.
                var edge = Obstacle<EdgeObstacleController>(l, "Edge", null, 23.5f, -0.5f, 1, 1, false, null);
                // Meeting the roof's face (right side 23.0 to 23.3, one frame's run) crashes; landing with it in 23.3 to 24.0 wins the close-shave star.
                edge.m_limitPoint = new Vector2(-0.2f, 0); edge.m_edgeStarPoint = new Vector2(0.5f, 0.45f);
                var art = Go(edge.gameObject, "Art");
                Art(art, "roof_edge", 1, 1); art.AddComponent<VisibleNotifier>();
            }),
            Level(LevelNames[1], 25, 29, l => {
                // Roofs span -5 to 25 and 29 to 45. The sunbather at x = 10 is a 1.2 by 0.6
                // trigger from y = 0 to 0.6. The Pidgeon box covers y 1.0 to 1.4 at x = 20, and
                // its speed is -2.
                Star(l, 1, 5, 1); Star(l, 2, 30, 3.5f); Star(l, 3, 35, 1);
                var sun = Obstacle<SunbatherController>(l, "Sunbather", "Sunbather", 10, 0.3f, 1.2f, 0.6f, true, "sunbather");
                sun.m_animator = Anim(sun.gameObject); sun.m_upsetSound = Clip("upset");
                Obstacle<PidgeonController>(l, "Pidgeon", "Pidgeon", 20, 1.2f, 0.6f, 0.4f, true, "pidgeon").speed = -2;
                // The rope catches a runner that drops off the roof's end; one that jumps too early lands beyond it and falls to the bottom limit.
                var rope = Obstacle<BounceRopeController>(l, "BounceRope", "Bounce", 26.5f, -1, 2, 0.2f, true, "rope");
                // The rope box, 2 by 0.2 at (26.5, -1), covers x 25.5 to 27.5 inside the gap from
                // 25 to 29, centred 1 below the roof tops. m_initSprite keeps the renderer's
                // starting sprite.
                rope.m_animator = Anim(rope.gameObject); rope.m_sprite = rope.GetComponent<SpriteRenderer>(); rope.m_initSprite = rope.m_sprite.sprite;
            }),
        };
        return root;
    }

    static GameObject Player()
    {
        var root = Engine.NewPrefab("Player");
        var p = root.AddComponent<PlayerController>();
        p.m_simpleJumpForce = 8; p.m_doubleJumpForce = 7; p.m_bounceRopeJumpForce = 12;
        p.m_dashTime = 0.5f; p.m_mass = 1; p.m_gravity = 2; p.m_minSpeedY = -20; p.m_justJumpTime = 0.2f;
        p.m_jumpSound = Clip("jump"); p.m_doubleJumpSound = Clip("double_jump"); p.m_starSound = Clip("star");
        p.m_closeShaveSound = Clip("close_shave"); p.m_bounceSound = Clip("bounce"); p.m_objectCrashSound = Clip("object_crash");
        p.m_pidgeonCrashSound = Clip("pidgeon_crash"); p.m_wallCrashSound = Clip("wall_crash");
        p.m_sungayCrashSound = Clip("sunbather_crash"); p.m_noJumpCrashSound = Clip("fall");

        // The view child carries the player tag, rigidbody, art, collider and view controller, so
        // the collider and tag belong to this child rather than to the Player root.
        var view = Go(root, "View", 0, 0, ObstacleController.PLAYER_TAG);
        view.AddComponent<Rigidbody2D>();
        Art(view, "runner", 0.8f, 1.6f);
        var v = p.m_playerView = view.AddComponent<PlayerViewController>();
        v.m_mainController = p;
        v.m_collider = view.AddComponent<BoxCollider2D>();
        // Both boxes are 0.8 wide and sit with their bottom at the view's origin. The normal box
        // spans y 0 to 1.6 (centre 0.8, height 1.6) and the dash box spans y 0 to 1 (centre 0.5,
        // height 1), so switching lowers only the top.
        v.m_playerNormalColliderCenter = new Vector2(0, 0.8f); v.m_playerNormalColliderSize = new Vector2(0.8f, 1.6f);
        v.m_playerDashColliderCenter = new Vector2(0, 0.5f); v.m_playerDashColliderSize = new Vector2(0.8f, 1f);

        var animGo = Go(view, "Animator");
        var a = v.m_playerAnimator = animGo.AddComponent<PlayerAnimatorController>();
        a.m_animator = Anim(animGo);
        a.m_starCloseShaveAnimator = Anim(Go(animGo, "StarCloseShave"));
        a.m_wallCrashAnimator = Anim(Go(animGo, "WallCrash"));
        a.m_objectCrashAnimator = Anim(Go(animGo, "ObjectCrash"));
        a.m_noJumpCrashAnimator = Anim(Go(animGo, "NoJumpCrash"));
        return root;
    }

    // A level 40 units long: two roofs with a gap between, parallax background, the bottom limit and the end trigger.
    static GameObject Level(string name, float gapFrom, float gapTo, Action<GameObject> obstacles)
    {
        var root = Engine.NewPrefab("Level_" + name);
        var l = root.AddComponent<LevelController>();
        l.m_initSpeed = 4; l.m_endSpeed = 6;
        l.m_initGamePosition = Go(root, "StartPoint").transform;
        // 100% where the runner's box (0.8 wide) meets the end trigger (39.5 to 40.5).
        l.m_endGamePosition = Go(root, "EndPoint", 39, 0).transform;
        l.m_endCameraPosition = Go(root, "EndCamera", 38, 2).transform;
        var bgGo = Go(root, "Background");
        var bg = l.m_backgroundController = bgGo.AddComponent<BackgroundController>();
        bg.m_mainController = l; bg.m_paralaxMovementFactor = new Vector2(-0.5f, 0); bg.m_minParalaxElementPositionX = -30;
        bg.m_paralaxSprites = new List<SpriteRenderer>();
        // Three skyline pieces, each 20 wide, at x = -20, 0 and 20 and y = 2, cover -30 to 30 side
        // by side. m_minParalaxElementPositionX, -30, is the left end of the first piece.
        for (int i = -1; i <= 1; i++) bg.m_paralaxSprites.Add(Art(Go(bgGo, "Skyline" + (i + 2), 20 * i, 2), "skyline", 20, 8));
        // Roof1 is centred at (gapFrom - 5) / 2 with width gapFrom + 5, so it runs from -5 to
        // gapFrom. Roof2 is centred at (gapTo + 45) / 2 with width 45 - gapTo, so it runs from
        // gapTo to 45. Example: a gap from 20 to 23 gives centre 7.5 and width 25, then centre 34
        // and width 22. Both are solid boxes from y -1 to 0.
        Art(Go(root, "Roof1", (gapFrom - 5) / 2, -0.5f), "roof", gapFrom + 5, 1).gameObject.AddComponent<BoxCollider2D>().size = new Vector2(gapFrom + 5, 1);
        Art(Go(root, "Roof2", (gapTo + 45) / 2, -0.5f), "roof", 45 - gapTo, 1).gameObject.AddComponent<BoxCollider2D>().size = new Vector2(45 - gapTo, 1);
        obstacles(root);
        // A 60 by 1 trigger at (20, -8), covering x -10 to 50 and y -8.5 to -7.5, lies under the
        // whole level and below both roofs.
        Obstacle<BottomLimitController>(root, "BottomLimit", null, 20, -8, 60, 1, true, null);
        // A 1 by 6 trigger at x = 40 covering y -1 to 5, tagged with the end-path tag.
        Obstacle<EndGameObstacle>(root, "End", PlayerController.ENDPATH_TAG, 40, 2, 1, 6, true, null);
        return root;
    }

    static T Obstacle<T>(GameObject level, string name, string tag, float x, float y, float w, float h, bool trigger, string art) where T : ObstacleController
    {
        // A box of w by h centred on (x, y) in the level, either solid or a trigger. Art of the
        // same size is added only when named, and the controller T is added last, after the
        // collider and any renderer exist.
        var g = Go(level, name, x, y, tag);
        var box = g.AddComponent<BoxCollider2D>();
        box.size = new Vector2(w, h); box.isTrigger = trigger;
        if (art != null) Art(g, art, w, h);
        return g.AddComponent<T>();
    }

    static void Star(GameObject level, int n, float x, float y)
    {
        // Every star is a 0.6 by 0.6 trigger with the star tag, and its animator calls
        // notifyAnimationEnd 0.3 after the move trigger.
        var s = Obstacle<StarController>(level, "Star" + n, PlayerController.STAR_TAG, x, y, 0.6f, 0.6f, true, "star");
        s.m_animator = Anim(s.gameObject, StarController.STARMOVE_TRIGGER, 0.3f, "notifyAnimationEnd");
    }

    static GameObject Network(int roomPort)
    {
        var root = Engine.NewPrefab("Network");
        var data = root.AddComponent<DataController>();
        data.defaultPlayerTexture = new Texture2D(64, 64) { name = "default_player" };
        data.timeToLoadPlayersData = 15;
        var main = root.AddComponent<MainNetworkController>();
        // All network controllers live on the one Network object. The main controller holds the
        // Facebook and YahooGamesNetworkController components, and the latter holds the
        // notifications controller.
        var fb = main.m_facebookController = root.AddComponent<FacebookNetworkController>();
        var ygn = main.m_ygnController = root.AddComponent<YahooGamesNetworkController>();
        var notif = ygn.m_notificationNetworkController = root.AddComponent<NotificationsNetworkController>();
        fb.m_inviteMessageText = "Come and beat my record in Parkour Star!"; fb.m_avatarSize = 100;
        ygn.m_YgnGameId = "parkour-star"; ygn.m_YgnRoomType = "ParkourStar";
        // The room port from GAMESERVER_ROOM_PORT, 8184 by default, reaches the game only here, as
        // m_testingPort next to m_testingServer.
        ygn.m_testing = true; ygn.m_testingServer = "127.0.0.1"; ygn.m_testingPort = roomPort; ygn.m_reconnectionMinTime = 3;
        notif.m_gcmSenderId = "123456789012"; notif.m_notificationsTitle = "Parkour Star";
        notif.m_notificationVibration = true; notif.m_notificationSound = true;
        return root;
    }

}
