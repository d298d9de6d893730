// Replacement for NGUI's UISprite: a named sprite of an atlas.
public class UISprite : UIBasicSprite
{
	public UIAtlas atlas;
	public string spriteName;

	/// <summary>Sizes the sprite to its UISpriteData.</summary>
	public void MakePixelPerfect()
	{
		UISpriteData data = atlas == null ? null : atlas.GetSprite(spriteName);
		if (data != null)
		{
			SetDimensions(data.width, data.height);
		}
	}
}
