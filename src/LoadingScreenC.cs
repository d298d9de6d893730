/*
 * Shows a full-screen loading overlay made of a background picture, an optional backing sprite, a
 * progress bar and a tip label that changes every three seconds. getInstance creates the single
 * instance on demand, and show, setPrgress and hide drive it. Start can run after the first show,
 * so it builds the widgets from the fields that show and setPrgress left behind, and those methods
 * null-check the widgets. While the overlay is up, the object named mainUI is moved aside and
 * focusScrollMode is true. hide fades out only once a second has passed since show, and
 * changeScene moves the overlay between scene roots and removes old scene objects.
 */
using System;
using UnityEngine;

public class LoadingScreenC : MonoBehaviour
{
	/// <summary>
	/// Background choices for show: 0 shows the logo picture and never hides on its own, 1 picks a
	/// picture at random and auto-hides, 2 is like 0 but with the in-game text and layer, and 3
	/// shows no picture and auto-hides.
	/// </summary>
	public const int BG_TYPE_DEFAULT = 0;
	public const int BG_TYPE_GAME = 1;
	public const int BG_TYPE_LOGO = 2;
	public const int BG_TYPE_NULL = 3;
	
	/// <summary>
	/// Seconds after show before hide is called on its own, for every type except 0 and 2.
	/// </summary>
	private const float INTERVAL_TIME = 13f;
	/// <summary>
	/// Seconds after show before canHideFunc lets a hide go through; a hide asked for sooner waits
	/// until then.
	/// </summary>
	private const float INTERVAL_CHANGE_TIP = 1f;
	/// <summary>
	/// Next tip to show; onFrame wraps it to 0 when it reaches the array length.
	/// </summary>
	private int nowTipsIndex;
	private static LoadingScreenC _instance;
	private UILabel mcTip;
	private BoxCollider boxCollider;
	public static bool Bloading = false;

	private UIPanel mcContainPanel;
	private UIPanel effectContainPanel;
	private UISprite back_bg_S;
    private LoadProgressBarC loadPB;
    /// <summary>
    /// Panel depth base that show sets: 0 for type 0 and 50 otherwise. The effect panel sits one
    /// above it and the bar three above.
    /// </summary>
    private int layerOrder;
    public static Color back_bg_s_color = new Color(0f, 0f, 0f, 1f);
	private GameObject cameraObjInstance;
	/// <summary>
	/// Last progress value; together with loadingBarHasInit it lets Start apply setPrgress calls
	/// that came before the bar existed.
	/// </summary>
	public int barValue;
	private bool loadingBarHasInit;
	private int bgType;
	/// <summary>
	/// BcanHide turns true one interval after show. BcanRealHide records that hide was asked for,
	/// so canHideFunc can finish a hide that came too early. show resets both.
	/// </summary>
	private bool BcanHide = false;
	private bool BcanRealHide = false;
	private SimpleBgC mcBg_logo;
	private SimpleBgC mcBg_game;
	private UITexture logoTexture;
    private bool isInit;

    private string[] tipStrArray = new string[]
	{
		"活跃度越高，可获得的奖励越丰厚",
		"斩妖封魔录副本产出珍贵的铸光碎片和大量七曜碎片",
		"参加幽冥河副本可获得丰厚的经验奖励",
		"宠物提升的相关材料可在灵兽秘境副本中获得",
		"参加财神宝库副本可获得大量的礼金和铜钱奖励",
		"参加守卫太虚副本可获得大量的强化石",
		"北寒极宫副本产出大量的聚灵石",
		"装备升阶所需的升阶石只能通过诛仙剑阵副本获得",
		"每天的副本购买次数有限，不容错过",
		"占卜可获得大量的铸光碎片",
		"铸光可以将紫色装备永久升级为橙色装备",
		"商店里可进行各种药品的购买和各种材料的兑换",
		"橙色装备是最强的装备",
		"强化武器到8级和18级会获得超炫特效",
		"强化可获得大量属性",
		"所有技能都没有冷却时间",
		"选择好合适的技能可以事半功倍",
		"灵力可通过竞技场和龙神试炼任务获得",
		"坐骑进化可获得大量属性和超炫外形",
		"宠物融合后的属性会取2只宠物的最大值",
		"占卜可获得珍稀的橙色宠物蛋",
		"宠物技能可通过吞噬其他技能来升级",
		"积极参加仙盟活动可获得大量仙盟贡献",
		"仙盟贡献可用于学习仙盟技能和购买仙盟商店的物品",
		"参加每天20点的日月争辉活动可获得大量进化丹",
		"每天12点半和19点半的煞星魔道活动产出大量龙魂玉，不容错过",
		"每日20点半的仙盟武道会，可与各路高手一较高下",
		"每周一、周四的仙域争霸，第一仙盟的荣誉之战",
		"竞技场每三天结算一次，根据排名可获得大量的灵力和铜钱奖励",
		"游戏比较卡的时候可在“性能设置”处调为“流畅”模式",
        "完成7次龙神试炼任务可向龙神许愿"
    };

    private string sstr = string.Empty;

    /// <summary>
    /// True from show until hide starts the fade. While it is true, show ignores every type but 0,
    /// and hide does nothing once it is false.
    /// </summary>
    public static bool focusScrollMode = false;

    /// <summary>
    /// Design size 1136x640, rescaled in Start to fit the screen; the rescaled width sizes both
    /// backgrounds.
    /// </summary>
    private int W = 1136;

    private int H = 640;

    /// <summary>
    /// Container panel alpha: show sets it to 1 and downAlpla lowers it toward 0.
    /// </summary>
    private float theAlpha = 1f;

    private static GameObject logoPic;

    private static GameObject logoPicBloat;

    private static GameObject logoShadowPic;

    private static GameObject logo_bloat;

    /// <summary>
    /// Cached mainUI object and its position from before it was first moved, so SetIsHideMainUI can
    /// put it back.
    /// </summary>
    private GameObject gobjMainUI;

    private Vector3 mainUIOrigPos;

    private void Start()
	{
		mcContainPanel = NGUITools.AddChild<UIPanel>(base.gameObject);
		mcContainPanel.name = "mcContain";
		mcContainPanel.transform.localPosition = new Vector3(0f, 0f, 0f);
		mcContainPanel.transform.localScale = Vector3.one;
		mcContainPanel.depth = layerOrder;
		mcContainPanel.renderQueue = UIPanel.RenderQueue.StartAt;
		mcContainPanel.startingRenderQueue = 3500; //强制层级为最深
		mcContainPanel.transform.localPosition = new Vector3(0f, 0f, 0f);
		//提示信息
		this.mcTip = UICreateC.createLabel(mcContainPanel.gameObject, string.Empty, 0, -Screen.height / 2, 100, 30);
		this.mcTip.pivot = UIWidget.Pivot.Center;
		this.mcTip.alignment = NGUIText.Alignment.Center;
		this.mcTip.effectStyle = UILabel.Effect.None;
		this.mcTip.color = new Color(0.1882353f, 1f, 0.5882353f, 1f);
		this.mcTip.depth = 2;
		this.mcTip.fontSize = 25;
		this.mcTip.bitmapFont = MyUISettingsC.loadingTipFont;
		//游戏背景
		mcBg_game = UICreateC.createSimpleBgC(this.mcContainPanel.gameObject, string.Empty, 0, 0, Screen.width, Screen.height, 0f);
        this.mcBg_game.loadOverFun = new SimpleBgC.loadCompleteCallback(this.loadBgComplete);
        this.mcBg_game.depth = 0;
		this.mcBg_game.transform.localPosition = Vector3.zero;
		// The game background gets its path here for BG_TYPE_GAME, else when randomBgPic first
		// shows it, and starts hidden. randomBgPic or show decides whether it appears.
		if (this.bgType == BG_TYPE_GAME)
		{
			this.mcBg_game.url = "loading/loading3.jpg";
		}
		this.mcBg_game.gameObject.SetActive(false);
		//Logo背景
		this.mcBg_logo = UICreateC.createSimpleBgC(this.mcContainPanel.gameObject, string.Empty, 0, 0, Screen.width, Screen.height, 0f);
        this.mcBg_logo.loadOverFun = new SimpleBgC.loadCompleteCallback(this.loadBgComplete);
        this.mcBg_logo.depth = 0;
		this.mcBg_logo.transform.localPosition = Vector3.zero;
		if (this.bgType == BG_TYPE_DEFAULT)
		{
			this.mcBg_logo.url = "loading/loading1.jpg";
		}
		else if (this.bgType == BG_TYPE_LOGO)
		{
			this.mcBg_logo.url = "loading/loading1.jpg";
		}
		else
		{
			this.mcBg_logo.url = "loading/loading2.jpg";
		}
		if (this.bgType != BG_TYPE_GAME)
		{
			this.mcBg_logo.gameObject.SetActive(true);
		}
		// For type 1 this may swap in the logo picture; other types keep the choice made above.
		this.randomBgPic();
		//特效容器
		effectContainPanel = NGUITools.AddChild<UIPanel>(base.gameObject);
		effectContainPanel.name = "effectContain";
		effectContainPanel.transform.localPosition = new Vector3(0f, 0f, 0f);
		effectContainPanel.transform.localScale = Vector3.one;
		effectContainPanel.depth = layerOrder + 1;
		//黑色透明背景
		if (MyUISettingsC.bgAtlas != null)
		{
			this.back_bg_S = UICreateC.createUISprite(this.mcContainPanel.gameObject, "black_bg", 480f, -320f, null, null);
			this.back_bg_S.name = "transparentBg";
			this.back_bg_S.atlas = MyUISettingsC.bgAtlas;
			this.back_bg_S.type = UISprite.Type.Sliced;
			this.back_bg_S.spriteName = "black_bg";
			this.back_bg_S.pivot = UIWidget.Pivot.TopLeft;
			this.back_bg_S.color = back_bg_s_color;
			this.back_bg_S.depth = 0;
			// Ten pixels larger than the screen, with a top-left pivot placed 5 px beyond the
			// corner, so it overlaps each edge by 5. At 1136x640 it is 1146x650 at (-573, 325).
			this.back_bg_S.SetDimensions(Screen.width + 10, Screen.height + 10);
			this.back_bg_S.transform.localPosition = new Vector3(-(5 + Screen.width / 2), 5 + Screen.height / 2, 0f);
		}
		// Bar width is 690 at 1136 px wide and scales with width; x = -width/2 centres it. barY
		// sits a third below centre, minus 20: height 640 gives -213 - 20 = -233.
		float screenScale = Screen.width / 1136f;
		float barWidth = screenScale * 690;
		int barY = -Screen.height / 3 - 20;
		//读条
		this.loadPB = UICreateC.create<LoadProgressBarC>(this.mcContainPanel.gameObject, -(int)barWidth / 2, barY);
		this.loadPB.name = "loadBar";
		this.loadPB.setDepth(this.layerOrder + 3);
		this.loadPB.setText(this.sstr);
		this.loadPB.setValue(this.barValue);
		// The bar stays hidden until setPrgress has run.
		this.loadPB.gameObject.SetActive(this.loadingBarHasInit);
		// The collider is sized to the screen so touches hit the overlay.
		this.boxCollider = NGUITools.AddWidgetCollider(base.gameObject);
		this.boxCollider.center = new Vector3(0f, 0f, 0f);
		this.boxCollider.size = new Vector3(Screen.width, Screen.height, 0f);
		// With the margins off, calWinScale gives min(width/1136, height/640). At 1920x1080 that
		// is 1.6875, so W becomes 1917 and H becomes 1080.
		float newScale = MainWinUtilC.calWinScale(W, H, true, Screen.width, Screen.height);
		this.W = (int)(this.W * newScale);
		this.H = (int)(this.H * newScale);
		this.mcBg_logo.setSize(this.W, Screen.height);
		this.mcBg_game.setSize(this.W, Screen.height);
		// Halfway between the bar and the bottom edge, 2 px lower. Height 640, barY -233: (320 -
		// 233)/2 - 320 - 2 = -279.
		this.mcTip.transform.localPosition = new Vector3(0f, (Screen.height / 2 + barY) / 2 - Screen.height / 2 - 2);
		// The tip is never drawn smaller than its design size, though the backgrounds can shrink.
		if (newScale < 1f)
		{
			newScale = 1f;
		}
		this.mcTip.transform.localScale = Vector3.one * newScale;
		this.onFrame();
	}

	/// <summary>
	/// Shows the tip at nowTipsIndex, then advances the index; it advances even when the label is
	/// not built yet.
	/// </summary>
	private void onFrame()
	{
		if (this.nowTipsIndex == this.tipStrArray.Length)
		{
			this.nowTipsIndex = 0;
		}
		if (this.mcTip != null)
		{
			this.mcTip.text = this.tipStrArray[this.nowTipsIndex];
		}
		this.nowTipsIndex++;
	}

	/// <summary>
	/// Works for type 1 only, and picks one of the two pictures. Range(0, 10) returns 0 to 9, so 6
	/// to 9 (four in ten) show the logo picture and 0 to 5 the game picture. Does nothing until
	/// Start has built both.
	/// </summary>
	private void randomBgPic()
	{
		if (this.mcBg_game == null || this.mcBg_logo == null)
		{
			return;
		}
		if (this.bgType != BG_TYPE_GAME)
		{
			return;
		}
		if (UnityEngine.Random.Range(0, 10) > 5)
		{
			this.mcBg_game.gameObject.SetActive(false);
			this.mcBg_logo.gameObject.SetActive(true);
		}
		else
		{
			this.mcBg_game.url = "loading/loading3.jpg";
			this.mcBg_game.gameObject.SetActive(true);
			this.mcBg_logo.gameObject.SetActive(false);
		}
	}

    private void loadBgComplete(string path)
    {
    }

    /// <summary>
    /// Creates the overlay once, under the first object named Anchor, on that object's layer and at
    /// z -200. Later calls return the same instance until dispose clears it.
    /// </summary>
    public static LoadingScreenC getInstance()
    {
        if (LoadingScreenC._instance == null)
        {
            GameObject gameObject = new GameObject();
            LoadingScreenC._instance = gameObject.AddComponent<LoadingScreenC>();
            gameObject.name = "LoadingScreenC";
            gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
            LoadingScreenC._instance.cameraObjInstance = gameObject;
            LoadingScreenC._instance.cameraObjInstance.transform.localScale = Vector3.one;
            GameObject anchor = GameObject.Find("Anchor");
            LoadingScreenC._instance.cameraObjInstance.layer = anchor.layer;
            LoadingScreenC._instance.cameraObjInstance.transform.parent = anchor.transform;
            gameObject.transform.localPosition = new Vector3(0f, 0f, -200f);
        }
        return LoadingScreenC._instance;
    }

    /// <summary>
    /// Stores the text and value so a bar that Start builds later gets them, and updates and shows
    /// the bar if it exists. Values over 100 are cut to 100; lower ones pass unchanged.
    /// </summary>
    public void setPrgress(string tips, int value)
    {
        this.loadingBarHasInit = true;
        this.sstr = tips;
        if (value > 100)
        {
            value = 100;
        }
        this.barValue = value;
        if (this.loadPB)
        {
            this.loadPB.gameObject.SetActive(true);
            this.loadPB.setText(tips);
            this.loadPB.setValue(value);
        }
    }

    /// <summary>
    /// Restarts the tip cycle, picks the background for the type, hides the main UI, and sets the
    /// progress text and layer for the type. It then resets the hide flags and timers: hide becomes
    /// allowed after one second, and all types but 0 and 2 hide themselves after 13.
    /// </summary>
    public void show(int type = BG_TYPE_GAME, int inValue = 100)
    {
        // While the overlay is already up, only type 0 can restart it; other calls leave it as it
        // is.
        if (focusScrollMode && type != BG_TYPE_DEFAULT)
        {
            return;
        }
        base.CancelInvoke("onFrame");
        // The first timed tip comes 3 s later; the direct call shows one at once.
        base.InvokeRepeating("onFrame", 3f, 3f);
        this.onFrame();
        this.bgType = type;
        if (type == BG_TYPE_GAME)
        {
            this.randomBgPic();
        }
        else if (type == BG_TYPE_DEFAULT || type == BG_TYPE_LOGO)
        {
            if (this.mcBg_game != null)
            {
                this.mcBg_game.gameObject.SetActive(false);
            }
            if (this.mcBg_logo != null)
            {
                this.mcBg_logo.gameObject.SetActive(true);
            }
        }
        else
        {
            if (this.mcBg_game != null)
            {
                this.mcBg_game.gameObject.SetActive(false);
            }
            if (this.mcBg_logo != null)
            {
                this.mcBg_logo.gameObject.SetActive(false);
            }
        }
        this.SetIsHideMainUI(true);
        base.gameObject.SetActive(true);
        focusScrollMode = true;
        this.theAlpha = 1f;
        float fitScale;
        // Screens with a width/height ratio of at least 1.5 use height/640, others width/960, and
        // the overlay is scaled by the inverse. 1920x1080 has a ratio of 1.78, so fitScale is
        // 1.6875 and the scale is about 0.593.
        if ((double)Screen.width / Screen.height >= 1.5)
        {
            fitScale = Screen.height / 640f;
        }
        else
        {
            fitScale = Screen.width / 960f;
        }
        if (type == BG_TYPE_DEFAULT)
        {
            this.layerOrder = 0;
            this.setPrgress("正在检查更新.....", inValue);
        }
        else
        {
            this.layerOrder = 50;
            this.setPrgress("加载中.....", inValue);
        }
        _instance.cameraObjInstance.transform.localScale = new Vector3(1f / fitScale, 1f / fitScale, 1f / fitScale);
        // These panels exist only after Start; before that, Start picks up layerOrder itself.
        if (this.mcContainPanel)
        {
            this.mcContainPanel.alpha = this.theAlpha;
            this.mcContainPanel.depth = this.layerOrder;
            effectContainPanel.depth = this.layerOrder + 1;
            if (this.loadPB != null)
            {
                this.loadPB.setDepth(this.layerOrder + 3);
            }
        }
        this.BcanHide = false;
        this.BcanRealHide = false;
        // Timers from an earlier show are cancelled so that a late hide or fade cannot close this
        // one.
        base.CancelInvoke("canHideFunc");
        base.CancelInvoke("hide");
        base.CancelInvoke("downAlpla");

       switch (type)
        {
            case BG_TYPE_DEFAULT:
                break;
            case BG_TYPE_LOGO:
                break;
            default:
                base.Invoke("hide", INTERVAL_TIME);
                break;
        }
        base.Invoke("canHideFunc", INTERVAL_CHANGE_TIP);
    }

    /// <summary>
    /// Moves the overlay under the anchor of the scene being entered and resets its transform, then
    /// acts by type. Type 2 shows the update-check screen and destroys codeUpdate/CodeUpdate, 0
    /// hides the overlay and destroys autoUpdate/AutoUpdate, and 3 shows the game screen at 0 and
    /// destroys the static logo objects. Other types do nothing.
    /// </summary>
    public void changeScene(int type, int newType)
    {
        switch (type)
        {
            case 2:
                {
                    GameObject anchor = GameObject.Find("AutoUpdate/Camera/Anchor");
                    if (anchor != null && _instance != null)
                    {
                        _instance.cameraObjInstance.layer = anchor.layer;
                        _instance.cameraObjInstance.transform.parent = anchor.transform;
                        _instance.cameraObjInstance.transform.localScale = Vector3.one;
                        _instance.cameraObjInstance.transform.localPosition = new Vector3(0f, 0f, -200f);
                    }
                    LoadingScreenC.getInstance().show(BG_TYPE_DEFAULT, 100);
                    GameObject codeUpdate = GameObject.Find("codeUpdate");
                    GameObject codeUpdateCapital = GameObject.Find("CodeUpdate");
                    if (codeUpdate != null)
                    {
                        UnityEngine.Object.Destroy(codeUpdate);
                    }
                    if (codeUpdateCapital != null)
                    {
                        UnityEngine.Object.Destroy(codeUpdateCapital);
                    }
                    break;
                }
            case 0:
                {
                    GameObject anchor = GameObject.Find("UI Root (2D)/Camera/Anchor");
                    if (anchor != null && _instance != null)
                    {
                        _instance.cameraObjInstance.layer = anchor.layer;
                        _instance.cameraObjInstance.transform.parent = anchor.transform;
                        _instance.cameraObjInstance.transform.localScale = Vector3.one;
                        _instance.cameraObjInstance.transform.localPosition = new Vector3(0f, 0f, -200f);
                    }
                    LoadingScreenC.getInstance().hide();
                    GameObject autoUpdate = GameObject.Find("autoUpdate");
                    GameObject autoUpdateCapital = GameObject.Find("AutoUpdate");
                    if (autoUpdate != null)
                    {
                        UnityEngine.Object.Destroy(autoUpdate);
                    }
                    if (autoUpdateCapital != null)
                    {
                        UnityEngine.Object.Destroy(autoUpdateCapital);
                    }
                    break;
                }
            case 3:
                {
                    GameObject anchor = GameObject.Find("UI Root (2D)/Camera/Anchor");
                    if (anchor != null && _instance != null)
                    {
                        _instance.cameraObjInstance.layer = anchor.layer;
                        _instance.cameraObjInstance.transform.parent = anchor.transform;
                        _instance.cameraObjInstance.transform.localScale = Vector3.one;
                        _instance.cameraObjInstance.transform.localPosition = new Vector3(0f, 0f, -200f);
                    }
                    LoadingScreenC.getInstance().show(BG_TYPE_GAME, 0);
                    if (LoadingScreenC.logoPic != null)
                    {
                        UnityEngine.Object.Destroy(LoadingScreenC.logoPic);
                    }
                    if (LoadingScreenC.logoPicBloat != null)
                    {
                        UnityEngine.Object.Destroy(LoadingScreenC.logoPicBloat);
                    }
                    if (LoadingScreenC.logoShadowPic != null)
                    {
                        UnityEngine.Object.Destroy(LoadingScreenC.logoShadowPic);
                    }
                    if (LoadingScreenC.logo_bloat != null)
                    {
                        UnityEngine.Object.Destroy(LoadingScreenC.logo_bloat);
                    }
                    break;
                }
            default:
                break;
        }
    }

    /// <summary>
    /// Runs one interval after show: it marks hiding as allowed and, if hide was already asked for,
    /// carries it out now.
    /// </summary>
    private void canHideFunc()
    {
        base.CancelInvoke("canHideFunc");
        this.BcanHide = true;
        if (this.BcanRealHide)
        {
            this.hide();
        }
    }

    /// <summary>
    /// The main UI comes back and the bar is marked for hiding at once, even when the fade must
    /// wait. The fade starts only when a second has passed since show and the overlay is still up.
    /// </summary>
    public void hide()
    {
        SetIsHideMainUI(false);
        this.BcanRealHide = true;
        this.loadingBarHasInit = false;
        if (!this.BcanHide || !focusScrollMode)
        {
            return;
        }
        focusScrollMode = false;
        base.CancelInvoke("hide");
        base.CancelInvoke("downAlpla");
        // Fades from the current alpha in steps of 0.2 every 0.1 s, about half a second from 1.
        base.InvokeRepeating("downAlpla", 0.1f, 0.1f);
    }

    /// <summary>
    /// On reaching 0 it deactivates the overlay and stops itself, and the last alpha written is 0.
    /// </summary>
    private void downAlpla()
    {
        this.theAlpha -= 0.2f;
        if (this.theAlpha <= 0f)
        {
            base.gameObject.SetActive(false);
            this.theAlpha = 0f;
            base.CancelInvoke("downAlpla");
        }
        this.mcContainPanel.alpha = this.theAlpha;
    }

    /// <summary>
    /// Looks for mainUI until it is found and records its position the first time. It then moves it
    /// to x 1500 to hide it, or back to that position to show it. Nothing happens while no mainUI
    /// exists.
    /// </summary>
    private void SetIsHideMainUI(bool b)
    {
        if (this.gobjMainUI == null)
        {
            this.gobjMainUI = GameObject.Find("mainUI");
            if (this.gobjMainUI != null)
            {
                this.mainUIOrigPos = this.gobjMainUI.transform.localPosition;
            }
        }
        if (this.gobjMainUI != null)
        {
            if (b)
            {
                this.gobjMainUI.transform.localPosition = new Vector3(1500f, 0f, 0f);
            }
            else
            {
                this.gobjMainUI.transform.localPosition = this.mainUIOrigPos;
            }
        }
        
    }

    /// <summary>
    /// Tears the overlay down. It restores the main UI through hide, stops the hide, fade and tip
    /// timers, releases the bar and backgrounds, and clears _instance so that the next getInstance
    /// builds a fresh overlay.
    /// </summary>
    public void dispose()
    {
        this.hide();
        focusScrollMode = false;
        base.CancelInvoke("hide");
        base.CancelInvoke("downAlpla");
        base.CancelInvoke("onFrame");
        if (this.loadPB != null)
        {
            this.loadPB.dispose();
            this.loadPB = null;
        }

        if (this.back_bg_S != null)
        {
            UnityEngine.Object.Destroy(this.back_bg_S);
            this.back_bg_S = null;
        }
        
        if (this.loadPB != null)
        {
            UnityEngine.Object.Destroy(this.loadPB);
            this.loadPB = null;
        }
        
        if (this.mcBg_logo != null)
        {
            this.mcBg_logo.Unload();
            UnityEngine.Object.Destroy(this.mcBg_logo);
            this.mcBg_logo = null;
        }
        
        if (this.mcBg_game != null)
        {
            this.mcBg_game.Unload();
            UnityEngine.Object.Destroy(this.mcBg_game);
            this.mcBg_game = null;
        }
        
        if (this.logoTexture != null)
        {
            UnityEngine.Object.Destroy(this.logoTexture);
            this.logoTexture = null;
        }
        
        LoadingScreenC._instance = null;
        UnityEngine.Object.Destroy(base.gameObject);
    }
}
