using Xunit;

public class MainWinUtilCTests
{
	[Fact]
	public void EachDefaultReduceShrinksItsOwnSide()
	{
		// 86 off the width and 110 off the height leave exactly 1136x640.
		Assert.Equal(1f, MainWinUtilC.calWinScale(1136, 640, false, 1136 + 86, 640 + 110));
	}

	[Fact]
	public void FitsHeightUnlessThatIsTooWide()
	{
		Assert.Equal(1.6875f, MainWinUtilC.calWinScale(1136, 640, true, 1920, 1080));
		Assert.Equal(2048f / 1136f, MainWinUtilC.calWinScale(1136, 640, true, 2048, 1536), 4);
	}
}
