// Replacement for NGUI's UISpriteData.
public class UISpriteData
{
	public string name;
	public int width;
	public int height;
	public int borderLeft;
	public int borderRight;
	public int borderTop;
	public int borderBottom;
}
