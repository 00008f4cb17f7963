using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using SyvoRix.VS10X.Common;
using SyvoRix.VS10X.EditorViewEnhancer;
using Xunit;

namespace Tests
{
    public class TrialTests : SettingsTest
    {
        private static string DaysBack(int days)
        {
            // Invariant culture keeps the yyyy-MM-dd form the same whatever the machine's regional
            // settings.
            return DateTime.Today.AddDays(-days).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        [Fact]
        public void TheAboutTabShowsTheTrialDaysLeftThatTheCounterWrote()
        {
            Store("TS", DaysBack(10));

            // The count is the number of days since TS. Ten days into a 35-day trial leaves 25,
            // which is written to TL and shown on the About tab.
            Assert.Equal(10, Utils.IsStreamOkay(null));

            Drive<FOptions>(new DefinitionsHighlightService().ShowCustomize, form =>
            {
                Assert.Equal("NOT REGISTERED (Trial Days Left: 25)", Find<Label>(form, "lblLicensedTo2").Text);
                Find<Button>(form, "btnCancel").PerformClick();
            });
        }

        [Fact]
        public void TheFirstCallRecordsTodayAndLaterCallsKeepIt()
        {
            Assert.Equal(0, Utils.IsStreamOkay(null));
            Assert.Equal(DaysBack(0), Stored("TS"));
            // The first call stores today as TS and the full 35 days in TL.
            Assert.Equal(35, Convert.ToInt32(Stored("TL")));

            Assert.Equal(0, Utils.IsStreamOkay(null));
            Assert.Equal(DaysBack(0), Stored("TS"));
        }

        [Theory]
        [InlineData(-1)]
        [InlineData("not a date")]
        [InlineData(20261201)]
        public void ARecordInTheFutureOrUnreadableGivesANegativeCountAndNoDaysLeft(object record)
        {
            // -1 stands for tomorrow's date. The other records are stored as they are.
            Store("TS", record is int && (int)record == -1 ? DaysBack(-1) : record);

            Assert.True(Utils.IsStreamOkay(null) < 0);
            Assert.Equal(0, Convert.ToInt32(Stored("TL")));
        }

        [Fact]
        public void PastTheTrialTheCountLeavesTheTaggersRangeAndNoDaysAreLeft()
        {
            Store("TS", DaysBack(36));

            // Past the 35 days the count keeps rising, while TL stays at 0.
            Assert.Equal(36, Utils.IsStreamOkay(null));
            Assert.Equal(0, Convert.ToInt32(Stored("TL")));
        }

        [Theory]
        [InlineData(5, true)]
        [InlineData(6, false)]
        public void TheTrialTextTurnsRedAtFiveDaysLeft(int daysLeft, bool red)
        {
            // FOptions reads TL directly. At 5 days left the text is red, at 6 it is not.
            Store("TL", daysLeft);

            using (var form = new FOptions())
            {
                var label = Find<Label>(form, "lblLicensedTo2");
                Assert.EndsWith("Left: " + daysLeft + ")", label.Text);
                Assert.Equal(red, label.ForeColor == Color.FromKnownColor(KnownColor.Red));
            }
        }
    }
}
