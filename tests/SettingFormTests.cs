/*
 * Drives the settings form on its own: showing, saving and refusing connection settings, test
 * mode, sync control, installing and restoring the bundle, running installers, changing the app
 * port and choosing the server folder. Results are read from the recorded message boxes, from the
 * settings file decoded back to JSON, and from files in the test's server folder. Tests that need
 * server files call InstallBundle first. Tests that point RunFrom at the server folder make the
 * program look for its bundled files in a place that has none.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BridaTia.Tests
{
    public class SettingFormTests : Harness
    {
        /// <summary>
        /// Reverses SaveSettings: base64 to bytes, bytes to UTF-8 text, then text to JSON.
        /// </summary>
        static JObject SavedSettings() => JObject.Parse(Encoding.UTF8.GetString(System.Convert.FromBase64String(File.ReadAllText(SettingsFile))));

        formSetting ShowTab(System.Func<formSetting, TabPage> tab)
        {
            formSetting form = ShowSettings();
            form.TabControl1.SelectedTab = tab(form);
            return form;
        }

        [Fact]
        public void ShowsSavedSettingsMasked()
        {
            // Both the password and its confirmation show the saved password, and the server
            // folder is shown decoded.
            SaveSettings(new _public_functions._dbAuth { server = "10.0.0.5", db = "otherdb", dbuser = "me", dbuserpw = "secret", applicationpath = _public_functions.base64Encode(ServerDir) });
            formSetting form = ShowSettings();

            Assert.Equal(new[] { "10.0.0.5", "otherdb", "me", "secret", "secret", ServerDir },
                new[] { form.txtServer.Text, form.txtSettingDB.Text, form.txtSettingDBUser.Text, form.txtSettingDBPass.Text, form.txtSettingDBPassConfirm.Text, form.txtApplicationDir.Text });
            // Before test mode is on, the server address is masked like the password.
            Assert.Equal('*', form.txtServer.PasswordChar);
            Assert.Equal('*', form.txtSettingDBPass.PasswordChar);
        }

        [Fact]
        public void SaveWritesSettingsAndClosesWithOk()
        {
            formSetting form = ShowTab(f => f.tabDBServer);
            form.txtServer.Text = "192.168.1.20";
            form.txtSettingDB.Text = "db2";
            form.txtSettingDBPass.Text = form.txtSettingDBPassConfirm.Text = "pw";
            Click(form, "btSettingSaveDBParams");

            // A saved form closes with OK, and the folder stored in the file is still the test's
            // own, base64-encoded.
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.False(form.Visible);
            JObject saved = SavedSettings();
            Assert.Equal("192.168.1.20", (string)saved["server"]);
            Assert.Equal("db2", (string)saved["db"]);
            Assert.Equal("pw", (string)saved["dbuserpw"]);
            Assert.Equal(ServerDir, _public_functions.base64Decode((string)saved["applicationpath"]));
        }

        /// <summary>
        /// Each bad input shows exactly its one message, leaves the settings file unchanged byte
        /// for byte and keeps the form open.
        /// </summary>
        [Theory]
        [InlineData("", "pw", "Deve indicar o servidor")]
        [InlineData("300.1.1", "pw", "Endereço ip fora do formato.")]
        [InlineData("localhost", "other", "Deve confirmar a palavra passe")]
        public void SaveRefusesBadInputAndWritesNothing(string server, string confirm, string message)
        {
            string before = File.ReadAllText(SettingsFile);
            formSetting form = ShowTab(f => f.tabDBServer);
            form.txtServer.Text = server;
            form.txtSettingDBPass.Text = "pw";
            form.txtSettingDBPassConfirm.Text = confirm;
            Click(form, "btSettingSaveDBParams");

            Assert.Equal(new[] { message }, Messages);
            Assert.Equal(before, File.ReadAllText(SettingsFile));
            Assert.True(form.Visible);
        }

        [Fact]
        public void CancelClosesWithCancelAndWritesNothing()
        {
            // Read before the form is shown, so any write during the test would show up as a
            // difference.
            string before = File.ReadAllText(SettingsFile);
            formSetting form = ShowTab(f => f.tabDBServer);
            form.txtServer.Text = "10.1.1.1";
            Click(form, "btSettingCancelDbParams");

            Assert.Equal(DialogResult.Cancel, form.DialogResult);
            Assert.Equal(before, File.ReadAllText(SettingsFile));
        }

        [Fact]
        public void PingTestsBothPorts()
        {
            InstallBundle();
            File.WriteAllText(ServerDir + "/apache/conf/httpd.conf", "Listen 25319");
            formSetting form = ShowTab(f => f.tabDBServer);
            // An address that carries a port is refused as malformed before any ping is made.
            form.txtServer.Text = "localhost:1";
            Click(form, "btSettingPingToServer");
            form.txtServer.Text = "127.0.0.1";
            // This ping runs before any server is started, so both tests come back negative.
            Click(form, "btSettingPingToServer");
            _public_functions.settingStartStopServer(1, 1);
            _public_functions.startNodeServer();
            // Both ports must accept connections before the third ping, which then reports success
            // for both.
            Assert.True(WaitFor(() => Answers(25319) && Answers(25320)));
            Click(form, "btSettingPingToServer");

            Assert.Equal(new[] {
                "Endereço ip fora do formato.",
                "Test 1-> 127.0.0.1:25319 Resultado -> NEGATIVO \nTest 2-> 127.0.0.1:25320 Resultado -> NEGATIVO \n",
                "Test 1-> 127.0.0.1:25319 Resultado -> SUCESSO \nTest 2-> 127.0.0.1:25320 Resultado -> SUCESSO \n" }, Messages);
        }

        [Fact]
        public void TestModeNeedsTheCodeThenUnmasksAndOpensSyncServer()
        {
            formSetting form = ShowSettings();
            // A wrong code leaves the server field masked.
            form.txtTestModePass.Text = "1234";
            Click(form, "btTestMode");
            Assert.Equal('*', form.txtServer.PasswordChar);
            form.txtTestModePass.Text = "TEST_MODE_PASSWORD_PLACEHOLDER";
            Click(form, "btTestMode");
            form.TabControl1.SelectedTab = form.tabDBServer;

            Assert.Equal(new[] { "Código incorrecto", "Modo teste activo" }, Messages);
            // '\0' means no masking character, so the address now shows in clear.
            Assert.Equal('\0', form.txtServer.PasswordChar);
            Assert.True(Field<TextBox>(form, "txtDeskSynchServer").Enabled);
        }

        [Fact]
        public void SavesSyncServerAddressInTestMode()
        {
            formSetting form = ShowSettings();
            form.txtTestModePass.Text = "TEST_MODE_PASSWORD_PLACEHOLDER";
            Click(form, "btTestMode");
            form.TabControl1.SelectedTab = form.tabDBServer;
            form.TabControl1.SelectedTab = form.tabTestMode;
            // Surrounding spaces are trimmed before the address is written to the sync-server
            // file.
            Field<TextBox>(form, "txtDeskSynchServer").Text = " https://sync.local ";
            Click(form, "btDeskSynchServerSave");

            Assert.Equal("https://sync.local", File.ReadAllText(ServerDir + "/htdocs/ssetting_desk/Synch_Local_To_ERP_Online_server.txt"));
            Assert.Equal(new[] { "Modo teste activo", "Operação realizada com sucesso" }, Messages);
        }

        [Fact]
        public void StopsAndResumesSync()
        {
            formSetting form = ShowSettings();
            string status = ServerDir + "/htdocs/ssetting_desk/Synch_Local_To_Online_Status.txt";
            // Stop writes 0 to the status file and Resume writes 1, replacing the content each
            // time.
            Click(form, "btDesktopSynchStop");
            Assert.Equal("0", File.ReadAllText(status));
            Click(form, "btDesktopSynchResume");
            Assert.Equal("1", File.ReadAllText(status));
        }

        [Fact]
        public void InstallsPreConfiguredServerOnce()
        {
            formSetting form = ShowTab(f => f.tabAppServer);
            // On the first click: Yes to confirm, OK to the success notice, No to restoring the
            // apps. On the second click the first box gets Yes and the next one gets the default
            // OK.
            Answer(DialogResult.Yes, DialogResult.OK, DialogResult.No, DialogResult.Yes);
            Click(form, "btAppStatusInstallServerPreConfig");

            Assert.True(File.Exists(ServerDir + "/mysql_start.bat"));
            Assert.True(File.Exists(ServerDir + "/htdocs/snodeserver/snodeserver.exe"));
            Assert.Equal("\nServidor aplicacional pré-configurado restaurado com sucesso.", Messages[1]);
            Assert.Equal("Deseja restaurar os aplicativos?", Messages[2]);

            Click(form, "btAppStatusInstallServerPreConfig");
            // The second click adds two boxes, the last one saying the server is already installed
            // in this folder.
            Assert.Equal(5, Messages.Count);
            Assert.StartsWith("Detectamos que o servidor aplicacional já foi instalado no directório: \n\n" + ServerDir, Messages[4]);
        }

        [Fact]
        public void InstallWithoutBundleSaysSo()
        {
            // Points the program's executable at the empty server folder, where no bundle archive
            // sits; Dispose sets it back.
            RunFrom(ServerDir);
            formSetting form = ShowTab(f => f.tabAppServer);
            Click(form, "btAppStatusInstallServerPreConfig");

            Assert.Equal(new[] { "Não foi encontrado ficheiro do servidor aplicacional pré-configurado.", "Não foi possível restaurar o servidor aplicacional pré-configurado." }, Messages);
            // Nothing is unpacked when the archive is missing.
            Assert.False(Directory.Exists(ServerDir + "/mysql"));
        }

        [Fact]
        public void RunsInstallers()
        {
            string[] installers = { "xampp-windows-x64-7.2.34-0-VC15-installer.exe", "VisualCplus.exe", "AnyDesk_1.exe" };
            foreach (string installer in installers) File.Delete(Path.Combine(BinDir, installer + ".log"));
            formSetting form = ShowSettings();
            Click(form, "btOpenAnyDesk");
            form.TabControl1.SelectedTab = form.tabAppServer;
            Click(form, "btAppStatusInstall");
            Click(form, "btAppStatusFixCefSharp");

            Assert.True(WaitFor(() => installers.All(i => File.Exists(Path.Combine(BinDir, i + ".log")))));
            Assert.Equal("A pasta de instalação (Installation folder) deve ser obrigatoriamente: \n\n" + ServerDir + "\n\nPara evitar erros, foi copiado o nome da pasta", Messages.Single());
            // Only one box is shown, and the required folder is also placed on the clipboard.
            Assert.Equal(ServerDir, Clipboard.GetText());
        }

        [Fact]
        public void MissingInstallerSaysSo()
        {
            // With no installer beside the executable, the message names the file to install by
            // hand.
            RunFrom(ServerDir);
            formSetting form = ShowTab(f => f.tabAppServer);
            Click(form, "btAppStatusFixCefSharp");

            Assert.Equal(new[] { "Não foi encontrado o ficheiro de instalação.\n\nTenta instalar manualmente o ficheiro VisualCplus.exe" }, Messages);
        }

        [Fact]
        public void RestoresApps()
        {
            InstallBundle();
            formSetting form = ShowTab(f => f.tabAppServer);
            // Only one box is shown during the restore, and it gets this No.
            Answer(DialogResult.No);
            Click(form, "btAppStatusRestore");

            string[] phpIni = File.ReadAllLines(ServerDir + "/php/php.ini");
            Assert.Contains("extension=sodium", phpIni);
            Assert.Contains("extension=pdo_pgsql", phpIni);
            // No extension line is left commented out.
            Assert.DoesNotContain(phpIni, line => line.Contains(";extension"));
            // libsodium.dll ends up in the server folder root and in three subfolders.
            foreach (string folder in new[] { "", "php/", "apache/bin/", "windowsXamppPhp/" })
                Assert.True(File.Exists(ServerDir + "/" + folder + "libsodium.dll"), folder);
            Assert.True(File.Exists(ServerDir + "/htdocs/serp_desk/v4/index.html"));
            Assert.Equal("1", File.ReadAllText(ServerDir + "/htdocs/ssetting_desk/_APPLICATION_NEED_DB_REVIEW.txt"));
            Assert.StartsWith("\nPHP.ini restaurado com sucesso.\nBiblioteca Sodium restaurada com sucesso.\nAplicativos restaurados com sucesso.", Messages.Single());
        }

        /// <summary>
        /// Commented lines, with or without a space after the semicolon, are enabled in place and
        /// keep their CRLF endings. Missing lines are appended after a blank line, with no newline
        /// at the end: "[PHP]\n" becomes "[PHP]\n\nextension=sodium\nextension=pdo_pgsql". Lines
        /// that are already enabled are left as they are.
        /// </summary>
        [Theory]
        [InlineData("[PHP]\r\n;extension=sodium\r\n; extension=pdo_pgsql\r\n", "[PHP]\r\nextension=sodium\r\nextension=pdo_pgsql\r\n")]
        [InlineData("[PHP]\n", "[PHP]\n\nextension=sodium\nextension=pdo_pgsql")]
        [InlineData("[PHP]\nextension=sodium\nextension=pdo_pgsql\n", "[PHP]\nextension=sodium\nextension=pdo_pgsql\n")]
        public void RestoreEnablesPhpExtensions(string before, string after)
        {
            // Only the php folder is made, without the rest of the bundle.
            Directory.CreateDirectory(ServerDir + "/php");
            File.WriteAllText(ServerDir + "/php/php.ini", before);
            formSetting form = ShowTab(f => f.tabAppServer);
            Answer(DialogResult.No);
            Click(form, "btAppStatusRestore");

            Assert.Equal(after, File.ReadAllText(ServerDir + "/php/php.ini"));
        }

        [Fact]
        public void StartsAndStopsNodeServer()
        {
            InstallBundle();
            formSetting form = ShowTab(f => f.tabAppServer);
            Click(form, "btAppStatusStartNodeServer");
            Assert.True(WaitFor(() => Running("snodeserver") && Answers(25320)));
            Click(form, "btAppStatusStopNodeServer");
            Assert.True(WaitFor(() => !Running("snodeserver")));
            // Starting and stopping the node server shows no message box.
            Assert.Empty(Messages);
        }

        [Fact]
        public void ChangesAppPortAndServerListensOnIt()
        {
            InstallBundle();
            string httpdConf = ServerDir + "/apache/conf/httpd.conf", sslConf = ServerDir + "/apache/conf/extra/httpd-ssl.conf";
            string[] httpd = File.ReadAllLines(httpdConf), ssl = File.ReadAllLines(sslConf);
            formSetting form = ShowTab(f => f.tabAppServer);
            Click(form, "btAppStatusChangeAppPort");
            Click(form, "btAppStatusStartAppServer");

            // the port lines changed in place, the other lines kept
            string[] httpdAfter = File.ReadAllLines(httpdConf), sslAfter = File.ReadAllLines(sslConf);
            Assert.Equal(httpd.Length, httpdAfter.Length);
            // Except keeps the new lines that were not in the original, in file order: httpd.conf
            // moves from 80 to 25319 and the SSL file moves to 7444.
            Assert.Equal(new[] { "Listen 25319", "ServerName localhost:25319" }, httpdAfter.Except(httpd));
            Assert.Equal(ssl.Length, sslAfter.Length);
            Assert.Equal(new[] { "Listen 7444", "<VirtualHost _default_:7444>", "ServerName www.example.com:7444" }, sslAfter.Except(ssl));
            // The notice lists each old line next to its replacement.
            Assert.StartsWith("Alteração feita '" + ServerDir + "/apache/conf/httpd.conf'\n\nListen 80  ->  Listen 25319\nServerName localhost:80  ->  ServerName localhost:25319", Messages[0]);
            Assert.StartsWith("Alteração feita em '" + ServerDir + "/apache/conf/extra/httpd-ssl.conf'", Messages[1]);
            Assert.True(WaitFor(() => Answers(25319)));
        }

        [Fact]
        public void ChangeAppPortSaysWhenNothingToChangeOrFilesMissing()
        {
            formSetting form = ShowTab(f => f.tabAppServer);
            // The first click, with no config files present, gives one not-found message per file.
            Click(form, "btAppStatusChangeAppPort");
            Directory.CreateDirectory(ServerDir + "/apache/conf/extra");
            File.WriteAllText(ServerDir + "/apache/conf/httpd.conf", "Listen 25319");
            File.WriteAllText(ServerDir + "/apache/conf/extra/httpd-ssl.conf", "Listen 4433");
            // The second click, on the two one-line files, reports both as unchanged, and the SSL
            // file keeps its 4433 line.
            Click(form, "btAppStatusChangeAppPort");

            Assert.Equal(new[] {
                "Não foi encontrado o ficheiro '" + ServerDir + "/apache/conf/httpd.conf' ",
                "Não foi encontrado o ficheiro '" + ServerDir + "/apache/conf/extra/httpd-ssl.conf' ",
                "Não foi feita qualquer alteração em '" + ServerDir + "/apache/conf/httpd.conf'",
                "Não foi feita qualquer alteração em '" + ServerDir + "/apache/conf/extra/httpd-ssl.conf'" }, Messages);
            Assert.Equal("Listen 4433", File.ReadAllText(ServerDir + "/apache/conf/extra/httpd-ssl.conf"));
        }

        [Fact]
        public void ChoosesServerFolder()
        {
            string chosen = Directory.CreateDirectory(ServerDir + "/chosen").FullName;
            formSetting form = ShowTab(f => f.tabAppServer);
            // The form's folder dialog is reached through its field so its path can be set before
            // it opens.
            FolderBrowserDialog dialog = Field<FolderBrowserDialog>(form, "folderBrowserDialog1");
            dialog.SelectedPath = chosen;
            // When the dialog shows modally, the timer presses its non-public OK button, which
            // accepts the preset path.
            OnDialog = shown => Field<Button>(dialog, "okButton").PerformClick();
            Click(form, "btAppStatusSaveFolder");

            Assert.Equal(chosen, form.txtApplicationDir.Text);
            Assert.Equal(chosen, _public_variables.APPLICATION_SERVER_DIR);
            // The chosen folder reaches the text box, the static setting and the saved file.
            Assert.Equal(chosen, _public_functions.base64Decode((string)SavedSettings()["applicationpath"]));
        }
    }
}
