// Replacement for NGUI's NGUIText: its alignment values.
public static class NGUIText
{
	public enum Alignment
	{
		Left,
		Center
	}
}
