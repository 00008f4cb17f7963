using SyvoRix.VS10X.Common;
using Xunit;

namespace Tests
{
    public class HighlightOptionsTests : SettingsTest
    {
        [Fact]
        public void ClassNameHighlightIsOnUnlessItHoldsZero()
        {
            // With nothing stored the highlight is on, and a stored 0 turns it off.
            Assert.True(new OptionsService().ClassNameHighlightEnabled);

            Store("ClassNameHighlightEnabled", 0);
            Assert.False(new OptionsService().ClassNameHighlightEnabled);
        }
    }
}
