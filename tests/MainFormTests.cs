using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BridaTia.Tests
{
    public class MainFormTests : Harness
    {
        [Fact]
        public void StartWithEmptyServerFolderOpensBrowserAndSettingsTabAndAsksToInstall()
        {
            Answer(DialogResult.No, DialogResult.No);
            formMainForm form = new formMainForm();
            form.Show();

            Assert.Equal("BridaTia v3.6.0.2", form.Text);
            TabPage tab = form.Controls.OfType<TabControl>().Single().TabPages.Cast<TabPage>().Single();
            Assert.Equal("Definições", tab.Text);
            Assert.IsType<formSetting>(tab.Controls[0]);
            Assert.True(File.Exists(SettingsFile));
            Assert.Equal(new[] { "@localhost:25320/" }, BrowserAddresses());
            Assert.Equal(_public_variables.DESKTOP_SSYNCH_SERVER, File.ReadAllText(ServerDir + "/htdocs/ssetting_desk/Synch_Local_To_ERP_Online_server.txt"));
            Assert.Equal(2, Messages.Count);
            Assert.StartsWith("Erro ao iniciar servidor aplicacional.", Messages[0]);
            Assert.Contains("ainda não foi instalado no directório: \n\n" + ServerDir, Messages[1]);
        }
    }
}
