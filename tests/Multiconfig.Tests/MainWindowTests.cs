/*
 * Checks that choosing a model builds the main window with that model's pages, in order, and
 * places each module on its named page.
 */
using System.Linq;
using Xunit;

namespace Multiconfig.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void ChoosingAModelPlacesItsModulesOnTheirPages()
        {
            Ui.Run(() =>
            {
                var form = Ui.Window("Котелок-3");
                // Ui.Window must also set Globals.form, which CommandTests.Snapshot relies on to
                // select a module's page.
                Assert.Same(form, Globals.form);
                Assert.Equal(new[] { "Информация", "Общие", "GSM", "Климат", "Журнал", "Терминал" },
                    form.tabControl.TabPages.Cast<System.Windows.Forms.TabPage>().Select(p => p.Text));
                var climat = form.Module<UserControlKt3Climat>();
                Assert.Same(form.tabControl.TabPages["Климат"], ((System.Windows.Forms.Control)climat).Parent);
            });
        }
    }
}
