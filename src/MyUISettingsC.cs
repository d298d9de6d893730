/// <summary>
/// The atlases and fonts that the interface draws with.
/// </summary>
public class MyUISettingsC
{
	/// <summary>The atlas that the boot loaded from its bundle.</summary>
	public static UIAtlas s_latest_atlas;
	public static UIAtlas bgAtlas;
	public static UIAtlas _iconUIAtlas;
	public static UIAtlas _dynamicIconUIAtlas;
	public static UIAtlas _bigUIAtlas;
	public static UIAtlas _petDetailUIAtlas;
	public static UIFont loadingTipFont;
	public static UIFont _bitmapFont;

	/// <summary>
	/// _iconUIAtlas once the game has set it; until then the boot's atlas.
	/// </summary>
	public static UIAtlas iconUIAtlas
	{
		get
		{
			if (_iconUIAtlas != null)
			{
				return _iconUIAtlas;
			}
			return s_latest_atlas;
		}
	}
}
