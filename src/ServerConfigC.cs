/// <summary>
/// Static facade over SceneData for login and server settings. Every property reads and writes a
/// SceneData field of the same name, so values set here are seen wherever SceneData is read.
/// initLocalTest, which SDKPlatformC.Init calls when the config names no SDK, fills most of them
/// with fixed local-test values.
/// </summary>
class ServerConfigC
{
	/// <summary>
	/// Sets the test login fields; the single-server hosts and ports are left as SceneData holds
	/// them.
	/// </summary>
	public static void initLocalTest()
	{
		userID = "testuser";
		center_server = "center.game.example";
        cdn_server = "cdn.game.example";
		time = "1234214";
		flag = "hi";
		ip = "10.19.190.21";
		isp = 0;
		sign = "test";
		paltform = "test";
		// In the nosdk path these are the only channel and market values set.
		channel = "test";
		market = 0;
		key = "YOUR_LOGIN_KEY";
		// Built by concatenation, so it copies center_server as set above; changing center_server
		// afterward leaves this URL as it is. The six placeholders {0} to {5} sit in the query for
		// the values their keys name.
		serverURL = "http://" + center_server + "/hhsy/center/api.php?r=serverlist&platform={0}&channel={1}&timestamp={2}&openid={3}&sign={4}&flag={5}";
		sId = string.Empty;
	}

    /// <summary>
    /// initLocalTest sets this to an empty string.
    /// </summary>
    public static string sId
    {
        get
        {
            return SceneData.sId;
        }
        set
        {
            SceneData.sId = value;
        }
    }

    /// <summary>
    /// As set by initLocalTest, it still holds the placeholders {0} to {5}.
    /// </summary>
    public static string serverURL
    {
        get
        {
            return SceneData.serverURL;
        }
        set
        {
            SceneData.serverURL = value;
        }
    }

    /// <summary>
    /// 登录KEY
    /// </summary>
    /// <value>The key.</value>
    public static string key
    {
        get
        {
            return SceneData.key;
        }
        set
        {
            SceneData.key = value;
        }
    }

    /// <summary>
    /// 渠道购买市场
    /// </summary>
    /// <value>The market.</value>
    public static int market
    {
        get
        {
            return SceneData.market;
        }
        set
        {
            SceneData.market = value;
        }
    }

    /// <summary>
    /// 渠道ID
    /// </summary>
    /// <value>The channel.</value>
    public static string channel
    {
        get
        {
            return SceneData.channel;
        }
        set
        {
            SceneData.channel = value;
        }
    }

    /// <summary>
    /// 平台ID
    /// </summary>
    /// <value>The paltform.</value>
    public static string paltform
    {
        get
        {
            return SceneData.paltform;
        }
        set
        {
            SceneData.paltform = value;
        }
    }

    public static string sign
    {
        get
        {
            return SceneData.sign;
        }
        set
        {
            SceneData.sign = value;
        }
    }

    public static int isp
    {
        get
        {
            return SceneData.isp;
        }
        set
        {
            SceneData.isp = value;
        }
    }

    public static string ip
    {
        get
        {
            return SceneData.ip;
        }
        set
        {
            SceneData.ip = value;
        }
    }

    public static string flag
    {
        get
        {
            return SceneData.flag;
        }
        set
        {
            SceneData.flag = value;
        }
    }

    public static string time
    {
        get
        {
            return SceneData.time;
        }
        set
        {
            SceneData.time = value;
        }
    }

    /// <summary>
    /// initLocalTest sets none of the four single_* properties.
    /// </summary>
    public static int single_chatPort
    {
        get
        {
            return SceneData.single_chatPort;
        }
        set
        {
            SceneData.single_chatPort = value;
        }
    }

    public static int single_port
    {
        get
        {
            return SceneData.single_port;
        }
        set
        {
            SceneData.single_port = value;
        }
    }

    public static string single_chatServer
    {
        get
        {
            return SceneData.single_chatServer;
        }
        set
        {
            SceneData.single_chatServer = value;
        }
    }

    public static string single_server
    {
        get
        {
            return SceneData.single_server;
        }
        set
        {
            SceneData.single_server = value;
        }
    }

    public static string cdn_server
    {
        get
        {
            return SceneData.cdn_server;
        }
        set
        {
            SceneData.cdn_server = value;
        }
    }

    /// <summary>
    /// A host name only; serverURL adds the scheme and path.
    /// </summary>
    public static string center_server
    {
        get
        {
            return SceneData.center_server;
        }
        set
        {
            SceneData.center_server = value;
        }
    }

    /// <summary>
    /// SDK用户ID
    /// </summary>
    /// <value>The user I.</value>
    public static string userID
    {
        get
        {
            return SceneData.userID;
        }
        set
        {
            SceneData.userID = value;
        }
    }
}
