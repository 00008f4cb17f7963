using System.Linq;
using System.Windows.Forms;
using SyvoRix.VS10X.EditorViewEnhancer;
using Xunit;

namespace Tests
{
    public class InfoDialogTests : SettingsTest
    {
        [Fact]
        public void ShowOptionsShowsTheVersionAndReturnsOnOk()
        {
            // Read from the same assembly as FInfo, so the expected text follows whatever version
            // is built.
            var v = typeof(FInfo).Assembly.GetName().Version;
            IDefinitionsHighlightService service = new DefinitionsHighlightService();

            Drive<FInfo>(service.ShowOptions, form =>
            {
                // The version label is matched by its text among all the form's controls.
                Assert.Contains(string.Format("Version {0}.{1}", v.Major, v.Minor), form.Controls.Cast<Control>().Select(c => c.Text));
                Find<Button>(form, "btnOK").PerformClick();
            });
        }
    }
}
