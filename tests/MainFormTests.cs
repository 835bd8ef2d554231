using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Xunit;

namespace BridaTia.Tests
{
    public class MainFormTests : Harness
    {
        [Fact]
        public void StartWithEmptyServerFolderOpensBrowserAndSettingsTabAndAsksToInstall()
        {
            // The startup error box and the not-installed box each get No, so nothing is
            // installed.
            Answer(DialogResult.No, DialogResult.No);
            formMainForm form = new formMainForm();
            form.Show();

            Assert.Equal("BridaTia v3.6.0.2", form.Text);
            TabPage tab = form.Controls.OfType<TabControl>().Single().TabPages.Cast<TabPage>().Single();
            Assert.Equal("Definições", tab.Text);
            Assert.IsType<formSetting>(tab.Controls[0]);
            Assert.True(File.Exists(SettingsFile));
            Assert.Equal(new[] { "localhost:25320/" }, BrowserAddresses());
            Assert.Equal(_public_variables.DESKTOP_SSYNCH_SERVER, File.ReadAllText(ServerDir + "/htdocs/ssetting_desk/Synch_Local_To_ERP_Online_server.txt"));
            Assert.Equal(2, Messages.Count);
            Assert.StartsWith("Erro ao iniciar servidor aplicacional.", Messages[0]);
            Assert.Contains("ainda não foi instalado no directório: \n\n" + ServerDir, Messages[1]);
        }

        [Fact]
        public void StartWithEmptyServerFolderInstallsServerWhenUserSaysYes()
        {
            // The answers are taken in order: Yes to the startup error box, Yes to the install
            // question, OK to the success notice and No to restoring the apps.
            Answer(DialogResult.Yes, DialogResult.Yes, DialogResult.OK, DialogResult.No);
            new formMainForm().Show();

            Assert.True(File.Exists(ServerDir + "/apache_start.bat"));
            Assert.StartsWith("Erro ao iniciar servidor aplicacional.", Messages[0]);
            Assert.StartsWith("Tem a certeza que deseja instalar o servidor aplicacional?", Messages[1]);
            Assert.Equal("\nServidor aplicacional pré-configurado restaurado com sucesso.", Messages[2]);
            Assert.Equal("Deseja restaurar os aplicativos?", Messages.Last());
            // After installing during startup, the not-installed notice no longer appears.
            Assert.DoesNotContain(Messages, message => message.Contains("ainda não foi instalado"));
        }

        [Fact]
        public void StartWithInstalledServerStartsServersAndOpensSetupPage()
        {
            InstallBundle();
            _public_functions.extractFile(Path.Combine(BinDir, "sdesktop_suite.zip"), ServerDir + "/htdocs");
            // With this flag set to 1, the test expects the setup page to be opened rather than
            // the root.
            File.WriteAllText(ServerDir + "/htdocs/ssetting_desk/_APPLICATION_NEED_DB_REVIEW.txt", "1");
            new formMainForm().Show();

            Assert.Empty(Messages);
            Assert.True(WaitFor(() => Running("httpd") && Running("mysqld") && Running("snodeserver")));
            Assert.True(WaitFor(() => File.Exists(ServerDir + "/htdocs/snodeserver/updater.exe.log")));
            string address = BrowserAddresses().Single();
            Assert.StartsWith("localhost:25320/ssetting_desk/v4/app/Setup/SetupQuick.html?mac=", address);
            Assert.True(WaitFor(() => Answers(25320)));
            Assert.Contains("ssetting_desk", new WebClient().DownloadString("http://" + address));
        }

        [Fact]
        public void NodeServerTimerRestartsNodeServer()
        {
            InstallBundle();
            _public_functions.startNodeServer();
            Assert.True(WaitFor(() => Running("snodeserver")));
            // Kept to tell the restarted process apart from the original.
            int before = Process.GetProcessesByName("snodeserver").Single().Id;

            // The form is created but never shown; only the tick handler runs.
            Raise(new formMainForm(), "timerForNodeServer_Tick");

            Assert.True(WaitFor(() => Process.GetProcessesByName("snodeserver").Any(p => p.Id != before)));
            Assert.StartsWith("Servidor aplicacional reiniciado as ", Messages.Single());
        }

        // the main window started with an empty server folder, its two install questions answered No
        formMainForm ShowMainWindow()
        {
            Answer(DialogResult.No, DialogResult.No);
            formMainForm form = new formMainForm();
            form.Show();
            // Clears the startup address so that callers count only the addresses they cause.
            File.Delete(BrowserLog);
            return form;
        }

        [Fact]
        public void SidebarButtonsOpenTheApps()
        {
            formMainForm form = ShowMainWindow();
            foreach (string button in new[] { "btSERPStartPanel", "btSRHStartPanel", "btSWorkStartPanel", "btSTokenStartPanel", "btSSettingStartPanel", "btChromeOpen" })
                Click(form, button);

            string[] addresses = BrowserAddresses(6).OrderBy(a => a).ToArray();
            Assert.Equal(new[] { "localhost:25320/serp_desk/v4", "localhost:25320/serp_desk/v4", "localhost:25320/srh_desk/login" }, addresses.Take(3));
            Assert.StartsWith("localhost:25320/ssetting_desk/v4/app/Setup/SetupQuick.html?mac=", addresses[3]);
            Assert.Equal(new[] { "localhost:25320/stoken_desk/v4", "localhost:25320/swork_desk/login" }, addresses.Skip(4));
        }

        [Theory]
        [InlineData("btSettingSaveDBParams", new[] { "127.0.0.1:25320/" })]
        [InlineData("btSettingCancelDbParams", new string[0])]
        public void ConnectionSettingsDialogRestartsWhenSaved(string button, string[] addresses)
        {
            formMainForm form = ShowMainWindow();
            // The timer runs this when the settings dialog opens modally, so it fills in the
            // server and presses the button from inside the dialog.
            OnDialog = dialog =>
            {
                formSetting settings = (formSetting)dialog;
                settings.TabControl1.SelectedTab = settings.tabDBServer;
                settings.txtServer.Text = "127.0.0.1";
                Click(settings, button);
            };
            Click(form, "btShowDeskSetting");

            // For Cancel, expected is 0, so BrowserAddresses waits its full 10 seconds if nothing
            // is logged, and the test then compares against an empty list.
            Assert.Equal(addresses, BrowserAddresses(addresses.Length));
            Assert.Equal(addresses.Length == 0 ? "localhost" : "127.0.0.1", _public_variables.MAIN_SERVER);
        }
    }
}
