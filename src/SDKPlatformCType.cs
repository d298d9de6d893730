/// <summary>
/// SDK平台, parsed by name from sdkConfig
/// </summary>
public enum SDKPlatformCType
{
	/// <summary>No SDK: the local-test values of ServerConfigC.</summary>
	test = 0,
	/// <summary>The platform whose resource folders carry "_xiaobao".</summary>
	xiaobao = 1
}
