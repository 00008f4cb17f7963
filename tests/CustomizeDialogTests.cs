using System;
using System.Windows.Forms;
using SyvoRix.VS10X.EditorViewEnhancer;
using Xunit;

namespace Tests
{
    public class CustomizeDialogTests : SettingsTest
    {
        private readonly IDefinitionsHighlightService _service = new DefinitionsHighlightService();

        [Fact]
        public void StoredSettingsShowAndOkWritesTheChangedOnesBack()
        {
            Store("ClassNameItalic", 1);
            Store("ClassNameUserTypeface", 1);
            Store("ClassNameTypeface", "DejaVu Sans");
            Store("MethodNameBold", 1);
            Store("MaxLineCount", 30000);

            Drive<FOptions>(_service.ShowCustomize, form =>
            {
                Assert.True(Find<CheckBox>(form, "chkClassItalic").Checked);
                Assert.True(Find<CheckBox>(form, "chkClassUserTypeface").Checked);
                Assert.Equal("DejaVu Sans", Find<ComboBox>(form, "cmbClassFonts").Text);
                Assert.True(Find<CheckBox>(form, "chkMethodBold").Checked);
                // ClassNameBold was never stored, yet its box shows checked, so bold is on by
                // default for class names.
                Assert.True(Find<CheckBox>(form, "chkClassBold").Checked);
                Assert.Equal(30000m, Find<NumericUpDown>(form, "updownMaxLineCount").Value);

                Find<CheckBox>(form, "chkClassBold").Checked = false;
                Find<NumericUpDown>(form, "updownMaxLineCount").Value = 40000;
                Find<Button>(form, "btnOK").PerformClick();
            });

            // Unchecking a default-on box writes 0 on OK. Stored values the dialog left untouched
            // read back unchanged.
            Assert.Equal(0, Convert.ToInt16(Stored("ClassNameBold")));
            Assert.Equal(40000, Convert.ToInt32(Stored("MaxLineCount")));
            Assert.Equal(1, Convert.ToInt16(Stored("ClassNameItalic")));
            Assert.Equal(1, Convert.ToInt16(Stored("MethodNameBold")));
        }

        [Fact]
        public void CancelWritesNothing()
        {
            Store("ClassNameBold", 1);

            Drive<FOptions>(_service.ShowCustomize, form =>
            {
                Find<CheckBox>(form, "chkClassBold").Checked = false;
                Find<Button>(form, "btnCancel").PerformClick();
            });

            Assert.Equal(1, Convert.ToInt16(Stored("ClassNameBold")));
            // Cancel writes nothing, so MaxLineCount, never stored, stays absent rather than
            // getting its default.
            Assert.Null(Stored("MaxLineCount"));
        }

        [Fact]
        public void AValueThatFailsToConvertLeavesTheSettingsAfterItAtTheirDefaults()
        {
            Store("OnlyIfDefinitionLineNotVisible", 0);
            Store("EndOfBlockDetailsOpacity", 80);
            Store("ShowEndOfBlockDetails", 1);
            Store("MaxLineCount", 30000);

            // ShowEndOfBlockDetails and MaxLineCount are stored as 1 and 30000, yet they show
            // unchecked and 20000. Once an earlier value fails to convert, loading leaves the rest
            // at their defaults.
            Drive<FOptions>(_service.ShowCustomize, form =>
            {
                Assert.False(Find<CheckBox>(form, "chkOnlyIf").Checked);
                Assert.False(Find<CheckBox>(form, "chkShowEndOfBlockDetails").Checked);
                Assert.Equal(20000m, Find<NumericUpDown>(form, "updownMaxLineCount").Value);
                Find<Button>(form, "btnCancel").PerformClick();
            });
        }
    }
}
