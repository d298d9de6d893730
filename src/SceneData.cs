using System.Reflection;

/// <summary>
/// Values that live across scenes: the SDK platform, the servers and the login, and the game's
/// assemblies once the boot has loaded them.
/// </summary>
public class SceneData
{
	public static int CUR_PLATFORM;
	public static bool isPackageAll;

	public static string sId;
	public static string serverURL;
	public static string key;
	public static string channel;
	public static string paltform;
	public static string sign;
	public static string ip;
	public static string flag;
	public static string time;
	public static string single_chatServer;
	public static string single_server;
	public static string cdn_server;
	public static string center_server;
	public static string userID;

	public static int market;
	public static int isp;
	public static int single_chatPort;
	public static int single_port;

	public static Assembly protoBuff1;
	public static Assembly protoBuff2;
	public static Assembly protoBuff3;
	public static Assembly assembly;
}
