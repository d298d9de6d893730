// Replacement for NGUI's UIBasicSprite.
public class UIBasicSprite : UIWidget
{
	public enum Type
	{
		Simple,
		Sliced
	}

	public Type type;
}
