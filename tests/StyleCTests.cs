/*
 * StyleC.getValue maps a component kind and a skin key to a sprite name and throws
 * KeyNotFoundException for an unknown pair.
 */
using System.Collections.Generic;
using Xunit;

public class StyleCTests
{
	[Fact]
	public void GetValueGivesTheStylesSpriteAndThrowsOnAnUnknownPair()
	{
		Assert.Equal("Button_defaultImage", StyleC.getValue("Button", "upSkin"));
		Assert.Equal("realm_time_bar", StyleC.getValue("ProgressBar", "barSkin"));
		Assert.Throws<KeyNotFoundException>(() => StyleC.getValue("Button", "tabUpSkin"));
	}
}
