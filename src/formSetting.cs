/*
 * Settings window that edits the data-server connection, installs and restores a local web and
 * database server bundle, and switches a test mode. Values move through shared static state:
 * reloadInfo copies _public_variables into the text boxes when the form loads and on every tab
 * change. The two save paths write the settings back as base64-encoded JSON in a file named
 * server.txt. The install, restore and port-change handlers work on files beside the executable
 * and under APPLICATION_SERVER_DIR and report each outcome in a message box. Every handler except
 * the node-start one catches its own exceptions, either logging them through saveLogError or
 * showing their message.
 */
namespace BridaTia {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Net.Sockets;
    using System.Diagnostics;
    using MySql.Data.MySqlClient;
    using System.IO;
    
    
    /// <summary>
    /// Three tabs are built in InitializeComponent, with the test-mode tab at index 0. The save
    /// paths set DialogResult.OK and the cancel button sets Cancel, so a caller that shows the form
    /// modally can tell whether server.txt was rewritten.
    /// </summary>
    public class formSetting : System.Windows.Forms.Form {
        
        internal System.Windows.Forms.TabControl TabControl1;
        
        internal System.Windows.Forms.TabPage tabDBServer;
        
        internal System.Windows.Forms.Label Label1;
        
        internal System.Windows.Forms.Label Label5;
        
        internal System.Windows.Forms.TextBox txtSettingDB;
        
        internal System.Windows.Forms.TextBox txtServer;
        
        internal System.Windows.Forms.Label Label4;
        
        internal System.Windows.Forms.TextBox txtSettingDBPassConfirm;
        
        internal System.Windows.Forms.Label Label3;
        
        internal System.Windows.Forms.TextBox txtSettingDBPass;
        
        internal System.Windows.Forms.Label Label2;
        
        internal System.Windows.Forms.Button btSettingCancelDbParams;
        
        internal System.Windows.Forms.TextBox txtSettingDBUser;
        
        internal System.Windows.Forms.Button btSettingSaveDBParams;
        
        internal System.Windows.Forms.TabPage tabAppServer;
        
        internal System.Windows.Forms.TableLayoutPanel TableLayoutPanel3;
        
        internal System.Windows.Forms.Button btAppStatusInstallServerPreConfig;
        
        internal System.Windows.Forms.Button btAppStatusInstall;
        
        internal System.Windows.Forms.Button btAppStatusRestore;
        
        internal System.Windows.Forms.Label lbAppStatusMsgServer;
        
        internal System.Windows.Forms.Label lbAppStatusMsgExist;
        
        internal System.Windows.Forms.FlowLayoutPanel FlowLayoutPanel2;
        
        internal System.Windows.Forms.Button btAppStatusStopAppServer;
        
        internal System.Windows.Forms.Button btAppStatusStartAppServer;
        
        internal System.Windows.Forms.Button btAppStatusChangeAppPort;
        
        internal System.Windows.Forms.FlowLayoutPanel FlowLayoutPanel3;
        
        internal System.Windows.Forms.Button btAppStatusStopDataBaseServer;
        
        internal System.Windows.Forms.Button btAppStatusStartDataBaseServer;
        
        internal System.Windows.Forms.TableLayoutPanel TableLayoutPanel2;
        
        internal System.Windows.Forms.Button btAppStatusSaveFolder;
        
        /// <summary>
        /// Read-only in the designer, so its text only changes through reloadInfo or the folder
        /// browser in btAppStatusSaveFolder_Click.
        /// </summary>
        internal System.Windows.Forms.TextBox txtApplicationDir;
        
        internal System.Windows.Forms.TabPage tabTestMode;
        
        internal System.Windows.Forms.Button btTestMode;
        
        internal System.Windows.Forms.TextBox txtTestModePass;
        
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        
        private System.Windows.Forms.Button btDeskSynchServerSave;
        
        /// <summary>
        /// Enabled only by desktopServerSynch, and only when the main server is a localhost name
        /// and test mode is on.
        /// </summary>
        private System.Windows.Forms.TextBox txtDeskSynchServer;
        
        private System.Windows.Forms.Button btDesktopSynchResume;
        
        private System.Windows.Forms.Button btDesktopSynchStop;
        
        internal System.Windows.Forms.Button btAppStatusFixCefSharp;
        
        private System.Windows.Forms.Button btOpenAnyDesk;
        
        private System.Windows.Forms.GroupBox groupBox2;
        
        private System.Windows.Forms.ToolTip toolTip1;
        
        private System.Windows.Forms.GroupBox groupBox1;
        
        private System.Windows.Forms.Button btSettingPingToServer;
        
        private System.Windows.Forms.Button btSettingValidateDB;
        
        internal System.Windows.Forms.Button btAppStatusStartNodeServer;
        
        internal System.Windows.Forms.Button btAppStatusStopNodeServer;
        
        /// <summary>
        /// Owns toolTip1, because the ToolTip is created with this container. Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        public formSetting() {
            // Must run before any handler or reloadInfo touches a control, because every control
            // field is null until InitializeComponent assigns it.
            this.InitializeComponent();
        }
        
        /// <summary>
        /// Load handler wired in InitializeComponent. If the icon lookup or reloadInfo throws, the
        /// error is only logged and the form still opens, with whatever fields were filled before
        /// the failure.
        /// </summary>
        private void formSetting_Load(object sender, System.EventArgs e) {
            try {
                // Uses the icon associated with the running executable, so the window matches the
                // application's own icon.
                this.Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);
                this.reloadInfo();
            }
            catch (Exception ex) {
                _public_functions.saveLogError(ex);
            }
        }
        
        /// <summary>
        /// Refreshes every field from shared state. It runs on Load and on each tab switch, so
        /// unsaved edits in the text boxes are overwritten when the user changes tabs.
        /// </summary>
        private void reloadInfo() {
            // Loads the stored server parameters into _public_variables before they are read
            // below.
            _public_functions.getServersParams();
            this.txtServer.Text = _public_variables.MAIN_SERVER;
            this.txtSettingDB.Text = _public_variables.MYSQL_DATA_BASE;
            this.txtSettingDBUser.Text = _public_variables.MYSQL_USER;
            this.txtSettingDBPass.Text = _public_variables.MYSQL_USER_PW;
            this.txtSettingDBPassConfirm.Text = _public_variables.MYSQL_USER_PW;
            // The test-mode code box is always cleared, so a typed code never survives a refresh.
            this.txtTestModePass.Text = string.Empty;
            this.txtApplicationDir.Text = _public_variables.APPLICATION_SERVER_DIR;
            // A PasswordChar of '\0' shows plain text. In test mode the server, database, user and
            // password fields become readable. Otherwise all five are masked with '*', which also
            // overrides the designer's masking of the password boxes.
            char passChar = (_public_variables.DEVELOPMENT_STATUS ? '\0' : '*');
            this.txtServer.PasswordChar = passChar;
            this.txtSettingDB.PasswordChar = passChar;
            this.txtSettingDBUser.PasswordChar = passChar;
            this.txtSettingDBPass.PasswordChar = passChar;
            this.txtSettingDBPassConfirm.PasswordChar = passChar;
            // Runs last, because it reads MAIN_SERVER and DEVELOPMENT_STATUS after
            // getServersParams has refreshed them.
            this.desktopServerSynch();
        }
        
        /// <summary>
        /// Validates the connection tab and persists it. The checks run in order (non-empty server,
        /// IP format, matching passwords), and the first failure shows a message and returns
        /// without writing anything. Database name and user may be empty.
        /// </summary>
        private void btSettingSaveDBParams_Click(object sender, System.EventArgs e) {
            try {
                string server = this.txtServer.Text.Trim();
                string db = this.txtSettingDB.Text.Trim();
                string dbuser = this.txtSettingDBUser.Text.Trim();
                string pw = this.txtSettingDBPass.Text.Trim();
                string pwconfirm = this.txtSettingDBPassConfirm.Text.Trim();
                if (string.IsNullOrEmpty(server)) {
                    MessageBox.Show("Deve indicar o servidor");
                    return;
                }
                if ((_public_functions.validateIpAddress(server) == false)) {
                    MessageBox.Show("Endereço ip fora do formato.");
                    return;
                }
                // Both values were trimmed above, so "abc " and "abc" count as a match.
                if ((pw != pwconfirm)) {
                    MessageBox.Show("Deve confirmar a palavra passe");
                    return;
                }
                // The application directory and Apache port come from shared state, not from this
                // tab, so saving connection settings keeps the stored folder and port unchanged.
                _public_functions._dbAuth dbAuth = new _public_functions._dbAuth();
                dbAuth.server = server;
                dbAuth.db = db;
                dbAuth.dbuser = dbuser;
                dbAuth.dbuserpw = pw;
                // The path is base64-encoded on its own and then encoded again as part of the
                // whole JSON below, so a reader must decode twice to recover it.
                dbAuth.applicationpath = _public_functions.base64Encode(_public_variables.APPLICATION_SERVER_DIR);
                dbAuth.apachePort = _public_variables.APACHE_PORT;
                string fileJsonPath = Path.Combine(_public_functions.directoryLocal(), "server.txt");
                // Overwrites server.txt completely. The file holds base64 of the serialized
                // _dbAuth object, not plain JSON.
                File.WriteAllText(fileJsonPath, _public_functions.base64Encode(Newtonsoft.Json.JsonConvert.SerializeObject(dbAuth)));
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex) {
                _public_functions.saveLogError(ex);
            }
        }
        
        /// <summary>
        /// Extracts a pre-configured server archive that ships beside the executable into
        /// APPLICATION_SERVER_DIR, then offers to run the application restore.
        /// </summary>
        private void btAppStatusInstallServerPreConfig_Click(object sender, System.EventArgs e) {
            try {
                string destinoDir = _public_variables.APPLICATION_SERVER_DIR;
                // Keeps the executable's folder including the trailing separator. For example,
                // C:\App\prog.exe becomes C:\App\, so the file name can be appended directly.
                string rootApplicationdir = Application.ExecutablePath.Substring(0, (Application.ExecutablePath.LastIndexOf(Path.DirectorySeparatorChar) + 1));
                string xamppFileZip = (rootApplicationdir + "xampp_pre_config.zip");
                bool serverExtracted = false;
                if (File.Exists(xamppFileZip)) {
                    try {
                        DialogResult resultadoDialog = MessageBox.Show("Tem a certeza que deseja instalar o servidor aplicacional? \n\nOBS: Esta operação pode demorar alguns minutos.", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if ((resultadoDialog == DialogResult.No)) {
                            // Returning from inside the inner try leaves the whole method, so no
                            // failure summary is shown when the user declines.
                            return;
                        }
                        string checkExistMysqlServer = (destinoDir + "/mysql");
                        // An existing mysql subfolder is treated as proof of an earlier install,
                        // and extraction is refused so it is not overwritten.
                        if (Directory.Exists(checkExistMysqlServer)) {
                            MessageBox.Show(("Detectamos que o servidor aplicacional já foi instalado no directório: \n\n" + (destinoDir + ("\n\nSe ainda assim deseja instalar o servidor, deve utilizar outra opção"))));
                            return;
                        }
                        _public_functions.extractFile(xamppFileZip, destinoDir);
                        // Set only after extractFile returns. If extraction throws, the flag stays
                        // false and the summary below reports failure.
                        serverExtracted = true;
                    }
                    catch (Exception exception) {
                        _public_functions.saveLogError(exception);
                    }
                }
                else {
                    // After this message the failure summary below is also shown, so a missing
                    // archive produces two dialogs.
                    MessageBox.Show("Não foi encontrado ficheiro do servidor aplicacional pré-configurado.");
                }
                string dialogMsg = "";
                if (serverExtracted) {
                    dialogMsg += "\nServidor aplicacional pré-configurado restaurado com sucesso.";
                }
                else {
                    dialogMsg = "Não foi possível restaurar o servidor aplicacional pré-configurado.";
                }
                MessageBox.Show(dialogMsg);
                if (serverExtracted) {
                    DialogResult resultadoDialog = MessageBox.Show("Deseja restaurar os aplicativos?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if ((resultadoDialog == DialogResult.Yes)) {
                        // PerformClick runs btAppStatusRestore_Click synchronously, so restoring
                        // happens before this handler returns.
                        this.btAppStatusRestore.PerformClick();
                    }
                }
            }
            catch (Exception ex) {
                _public_functions.saveLogError(ex);
            }
        }
        
        /// <summary>
        /// Launches an installer or tool that ships beside the executable and does not wait for it
        /// to finish. Type 1 (the default) selects the server installer, 2 and 3 select the other
        /// two files, and any other value falls back to type 1's file without the clipboard prompt.
        /// </summary>
        private void settingStartInstallation(int type = 1) {
            string fileName = "xampp-windows-x64-7.2.34-0-VC15-installer.exe";
            if ((type == 2)) {
                fileName = "VisualCplus.exe";
            }
            if ((type == 3)) {
                fileName = "AnyDesk_1.exe";
            }
            string fileExecutable = (Application.ExecutablePath.Substring(0, (Application.ExecutablePath.LastIndexOf(Path.DirectorySeparatorChar) + 1)) + fileName);
            if (File.Exists(fileExecutable)) {
                if ((type == 1)) {
                    // Only for the server installer: the user is told which install folder to
                    // choose, and the path is put on the clipboard so it can be pasted into the
                    // installer.
                    MessageBox.Show(("A pasta de instalação (Installation folder) deve ser obrigatoriamente: \n\n" + (_public_variables.APPLICATION_SERVER_DIR + ("\n\nPara evitar erros, foi copiado o nome da pasta"))));
                    Clipboard.SetText(_public_variables.APPLICATION_SERVER_DIR);
                }
                Process process = new Process();
                // Enables the Exited event, but no handler is attached here, so the form learns
                // nothing about the process after Start.
                process.EnableRaisingEvents = true;
                process.StartInfo.FileName = fileExecutable;
                process.Start();
            }
            else {
                MessageBox.Show(("Não foi encontrado o ficheiro de instalação.\n\nTenta instalar manualmente o ficheiro " + fileName));
            }
        }
        
        private void btAppStatusInstall_Click(object sender, System.EventArgs e) {
            try {
                this.settingStartInstallation(1);
            }
            catch (Exception ex) {
                _public_functions.saveLogError(ex);
            }
        }
        
        /// <summary>
        /// The four start/stop handlers pass a first argument that differs per server (1 here, 2
        /// for the database buttons, 3 for the node stop) and a second argument of 0 for stop and 1
        /// for start.
        /// </summary>
        private void btAppStatusStopAppServer_Click(object sender, System.EventArgs e) {
            try {
                _public_functions.settingStartStopServer(1, 0, true);
            }
            catch (Exception ex) {
                _public_functions.saveLogError(ex);
            }
        }
        
        private void btAppStatusStartAppServer_Click(object sender, System.EventArgs e) {
            try {
                _public_functions.settingStartStopServer(1, 1, true);
            }
            catch (Exception ex) {
                _public_functions.saveLogError(ex);
            }
        }
        
        private void btAppStatusStopDataBaseServer_Click(object sender, System.EventArgs e) {
            try {
                _public_functions.settingStartStopServer(2, 0, true);
            }
            catch (Exception ex) {
                _public_functions.saveLogError(ex);
            }
        }
        
        private void btAppStatusStartDataBaseServer_Click(object sender, System.EventArgs e) {
            try {
                _public_functions.settingStartStopServer(2, 1, true);
            }
            catch (Exception ex) {
                _public_functions.saveLogError(ex);
            }
        }
        
        /// <summary>
        /// Restores the applications in three independent stages: enabling PHP extensions in
        /// php.ini, copying the sodium archive into four folders, and extracting the application
        /// bundle into htdocs. Each stage has its own try, so one failure does not stop the others,
        /// and its flag feeds the summary.
        /// </summary>
        private void btAppStatusRestore_Click(object sender, System.EventArgs e) {
            try {
                string dirAppPath = (_public_variables.APPLICATION_SERVER_DIR + "/");
                string rootApplicationdir = Application.ExecutablePath.Substring(0, (Application.ExecutablePath.LastIndexOf(Path.DirectorySeparatorChar) + 1));
                string libsodiumZipFile = (rootApplicationdir + "libsodium.zip");
                string appsZipFile = (rootApplicationdir + "sdesktop_suite.zip");
                bool phpiniChanged = false;
                bool sodiumExtracted = false;
                bool appExtracted = false;
                try {
                    // dirAppPath ends with "/", so this resolves to
                    // <APPLICATION_SERVER_DIR>/php/php.ini.
                    string phpIniFile = (dirAppPath + "php/php.ini");
                    if (File.Exists(phpIniFile)) {
                        string phpiniContent = File.ReadAllText(phpIniFile);
                        // Normalised before the literal searches below, which look for exact
                        // ";ext" and "; ext" spellings.
                        phpiniContent = _public_functions.replaceExtraSpace(phpiniContent);
                        // tow extensions: libsodium and pgpdo
                        for (int x = 1; (x <= 2); x++) {
                            // First pass enables the sodium extension, second pass enables
                            // pdo_pgsql.
                            string phpExtension = "extension=sodium";
                            if ((x == 2)) {
                                phpExtension = "extension=pdo_pgsql";
                            }
                            string fileCommented = (";" + phpExtension);
                            bool alterado = false;
                            // Uncomments the line, for example ";extension=sodium" becomes
                            // "extension=sodium". The next check handles the "; extension=sodium"
                            // spelling with a space after the semicolon.
                            if (phpiniContent.Contains(fileCommented)) {
                                phpiniContent = phpiniContent.Replace(fileCommented, phpExtension);
                                alterado = true;
                            }
                            fileCommented = ("; " + phpExtension);
                            if (phpiniContent.Contains(fileCommented)) {
                                phpiniContent = phpiniContent.Replace(fileCommented, phpExtension);
                                alterado = true;
                            }
                            if ((alterado == false)) {
                                // Appended on a new line only when the directive appears neither
                                // commented nor active, so running the restore again adds no
                                // duplicates.
                                if ((phpiniContent.Contains(phpExtension) == false)) {
                                    phpiniContent = (phpiniContent + ("\n" + phpExtension));
                                    alterado = true;
                                }
                            }
                            if ((alterado == true)) {
                                // Writes once per changed extension. The second write contains
                                // both edits because phpiniContent carries over between passes.
                                File.WriteAllText(phpIniFile, phpiniContent);
                                phpiniChanged = true;
                            }
                        }
                    }
                    else {
                        MessageBox.Show("Não foi encotrado o ficheiro PHP.ini de instalação. Por favor, configurar a extensão \'libsodium\' manualmente");
                    }
                }
                catch (Exception exc) {
                    _public_functions.saveLogError(exc);
                    MessageBox.Show(exc.Message);
                }
                if (File.Exists(libsodiumZipFile)) {
                    try {
                        // The same archive is extracted into the server root, php, apache/bin and
                        // windowsXamppPhp. The flag is set only if all four extractions succeed.
                        _public_functions.extractFile(libsodiumZipFile, dirAppPath);
                        _public_functions.extractFile(libsodiumZipFile, (dirAppPath + "php"));
                        _public_functions.extractFile(libsodiumZipFile, (dirAppPath + "apache/bin"));
                        _public_functions.extractFile(libsodiumZipFile, (dirAppPath + "windowsXamppPhp"));
                        sodiumExtracted = true;
                    }
                    catch (Exception exc) {
                        _public_functions.saveLogError(exc);
                    }
                }
                else {
                    MessageBox.Show("Não foi encotrado o ficheiro \'libsodium.dll\' de instalação. Por favor, configurar a extensão \'libsodium\' manualmente");
                }
                // aplicativos
                if (File.Exists(appsZipFile)) {
                    try {
                        string appFileDirPath = (dirAppPath + "htdocs");
                        _public_functions.extractFile(appsZipFile, appFileDirPath);
                        // Set before the marker write, so a failure writing the marker is logged
                        // but the bundle is still reported as restored.
                        appExtracted = true;
                        string setFileFirstRunReview = Path.Combine(appFileDirPath, _public_variables.APPLICATION_NEED_DB_REVIEW_FILE_NAME);
                        // Writes "1" to the marker file named by
                        // APPLICATION_NEED_DB_REVIEW_FILE_NAME inside htdocs, flagging that the
                        // database needs review on the next run.
                        File.WriteAllText(setFileFirstRunReview, "1");
                    }
                    catch (Exception exc) {
                        _public_functions.saveLogError(exc);
                    }
                }
                else {
                    MessageBox.Show("Não foram encontrados os ficheiro aplicacionais.");
                }
                string res = "";
                string titleMsg = "";
                MessageBoxButtons messageButton = MessageBoxButtons.OK;
                MessageBoxIcon icon = MessageBoxIcon.None;
                if (phpiniChanged) {
                    res = (res + "\nPHP.ini restaurado com sucesso.");
                }
                if (sodiumExtracted) {
                    res = (res + "\nBiblioteca Sodium restaurada com sucesso.");
                }
                if (appExtracted) {
                    res = (res + "\nAplicativos restaurados com sucesso.");
                }
                // Any successful stage turns the summary into a Yes/No restart question. With no
                // success, a plain OK box shows the failure text, and its result can never be Yes.
                if ((string.IsNullOrEmpty(res) == false)) {
                    res = (res + "\n\nPara correcto funcionamento, por favor reiniar os servidores aplicacionais. \n\nDeseja reiniciar os servidores aplicacionais agora?");
                    titleMsg = "Confirmation";
                    messageButton = MessageBoxButtons.YesNo;
                    icon = MessageBoxIcon.Question;
                }
                else {
                    res = "Não foi possível restaurar os aplicativos.";
                }
                DialogResult result = MessageBox.Show(res, titleMsg, messageButton, icon);
                if ((result == DialogResult.Yes)) {
                    // Stops the app server and the node server through their buttons, which run
                    // synchronously, and only then exits the whole application so the user can
                    // start it fresh.
                    this.btAppStatusStopAppServer.PerformClick();
                    this.btAppStatusStopNodeServer.PerformClick();
                    Application.Exit();
                }
            }
            catch (Exception ex) {
                _public_functions.saveLogError(ex);
            }
        }
        
        private void btSettingCancelDbParams_Click(object sender, System.EventArgs e) {
            try {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex) {
                _public_functions.saveLogError(ex);
            }
        }
        
        /// <summary>
        /// Compares the trimmed input with a fixed string. A match sets the global
        /// DEVELOPMENT_STATUS. Nothing in this form sets it back to false, and the unmasked fields
        /// only appear on the next reloadInfo, for example after switching tabs.
        /// </summary>
        private void btTestMode_Click(object sender, System.EventArgs e) {
            try {
                string passwordTyped = this.txtTestModePass.Text.Trim();
                string protectedPW = "TEST_MODE_PASSWORD_PLACEHOLDER";
                if ((passwordTyped == protectedPW)) {
                    _public_variables.DEVELOPMENT_STATUS = true;
                    MessageBox.Show("Modo teste activo");
                }
                else {
                    MessageBox.Show("Código incorrecto");
                }
            }
            catch (Exception ex) {
                _public_functions.saveLogError(ex);
            }
        }

        /// <summary>
        /// Refreshes on every tab switch, so the effects of test mode or of a saved folder appear
        /// as soon as another tab is opened.
        /// </summary>
        private void TabControl1_SelectedIndexChanged(object sender, System.EventArgs e) {
            try {
                this.reloadInfo();
            }
            catch (Exception ex) {
                _public_functions.saveLogError(ex);
            }
        }
        
        /// <summary>
        /// Lets the user pick the server folder and persists it at once. Every other field of
        /// server.txt is rebuilt from the current shared values, not from the text boxes, so
        /// unsaved edits on the connection tab are not written.
        /// </summary>
        private void btAppStatusSaveFolder_Click(object sender, System.EventArgs e) {
            try {
                DialogResult dialogResult = this.folderBrowserDialog1.ShowDialog();
                if ((dialogResult == DialogResult.OK)) {
                    this.txtApplicationDir.Text = folderBrowserDialog1.SelectedPath;
                    _public_functions._dbAuth dbAuth = new _public_functions._dbAuth();
                    dbAuth.apachePort = _public_variables.APACHE_PORT;
                    dbAuth.server = _public_variables.MAIN_SERVER;
                    dbAuth.db = _public_variables.MYSQL_DATA_BASE;
                    dbAuth.dbuser = _public_variables.MYSQL_USER;
                    dbAuth.dbuserpw = _public_variables.MYSQL_USER_PW;
                    dbAuth.applicationpath = _public_functions.base64Encode(this.txtApplicationDir.Text);
                    // The shared value is updated before the file is written, so later handlers
                    // use the new folder even if the write below throws.
                    _public_variables.APPLICATION_SERVER_DIR = this.txtApplicationDir.Text;
                    string fileJsonPath = Path.Combine(_public_functions.directoryLocal(), "server.txt");
                    File.WriteAllText(fileJsonPath, _public_functions.base64Encode(Newtonsoft.Json.JsonConvert.SerializeObject(dbAuth)));
                    // Unlike the connection save, the form is not closed explicitly. When the form
                    // is shown modally, setting DialogResult closes it.
                    DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex) {
                _public_functions.saveLogError(ex);
            }
        }
        
        /// <summary>
        /// Rewrites the port numbers in the web server configuration. httpd.conf is moved to the
        /// configured APACHE_PORT, and httpd-ssl.conf is moved from 443 to 7444. Each file is
        /// written only if something changed, and each file reports its own result.
        /// </summary>
        private void btAppStatusChangeAppPort_Click(object sender, System.EventArgs e) {
            try {
                string portArbitario = _public_variables.APACHE_PORT;
                string rootApplicationdir = (_public_variables.APPLICATION_SERVER_DIR + "/");
                string filePathHttpConf = (rootApplicationdir + "apache/conf/httpd.conf");
                string filePathSslConf = (rootApplicationdir + "apache/conf/extra/httpd-ssl.conf");
                if (File.Exists(filePathHttpConf)) {
                    string conteudoHttpConf = File.ReadAllText(filePathHttpConf);
                    conteudoHttpConf = _public_functions.replaceExtraSpace(conteudoHttpConf);
                    string[] portsToChange = new string[] {
                            "Listen ",
                            "ServerName localhost:"};
                    string toFind = "";
                    string finalMsg = "";
                    bool foundPort = false;
                    foreach (string portPrefix in portsToChange) {
                        // Scans ports upward from 20 and replaces only the first (lowest) one
                        // found for each prefix, skipping the target port itself. For example,
                        // with APACHE_PORT "25319" and "Listen 80", x=80 matches and the line
                        // becomes "Listen 25319". A file that already says "Listen 25319" yields
                        // no change.
                        for (int x = 20; (x <= 50000); x = (x + 1)) {
                            toFind = (portPrefix + x);
                            if ((x.ToString() != portArbitario)) {
                                // The trailing \b stops "Listen 80" from matching inside "Listen
                                // 8080", because a digit follows "80" there. Regex.Replace then
                                // changes every occurrence of that exact port.
                                if (System.Text.RegularExpressions.Regex.IsMatch(conteudoHttpConf, toFind + "\\b")) {
                                    conteudoHttpConf = System.Text.RegularExpressions.Regex.Replace(conteudoHttpConf, toFind + "\\b", (portPrefix + portArbitario));
                                    finalMsg = (finalMsg + (toFind + ("  ->  " + (portPrefix + (portArbitario + "\n")))));
                                    foundPort = true;
                                    // Leaves only the port scan for the current prefix. The outer
                                    // loop still tries the next prefix, and foundPort is shared,
                                    // so a match on either prefix triggers the write.
                                    break;
                                }
                            }
                        }
                    }
                    if (foundPort) {
                        File.WriteAllText(filePathHttpConf, conteudoHttpConf);
                        MessageBox.Show(("Alteração feita \'" + (filePathHttpConf + ("\'\n\n" + finalMsg))));
                    }
                    else {
                        MessageBox.Show(("Não foi feita qualquer alteração em \'" + (filePathHttpConf + "\'")));
                    }
                }
                else {
                    MessageBox.Show(("Não foi encontrado o ficheiro \'" + (filePathHttpConf + "\' ")));
                }
                // ssl file
                if (File.Exists(filePathSslConf)) {
                    string conteudoSslConf = File.ReadAllText(filePathSslConf);
                    conteudoSslConf = _public_functions.replaceExtraSpace(conteudoSslConf);
                    string[] portsToChange = new string[] {
                            "Listen ",
                            "VirtualHost _default_:",
                            "ServerName localhost:",
                            "www.example.com:"};
                    string finalMsg = "";
                    bool foundPort = false;
                    string sslPort = "7444";
                    foreach (string portPrefix in portsToChange) {
                        // Builds an exact "prefix443" target for each of the four prefixes. For
                        // example, "VirtualHost _default_:443" becomes "VirtualHost
                        // _default_:7444", and \b leaves a value such as 4430 untouched.
                        string texto_a_procurar = (portPrefix + 443);
                        if (System.Text.RegularExpressions.Regex.IsMatch(conteudoSslConf, System.Text.RegularExpressions.Regex.Escape(texto_a_procurar) + "\\b")) {
                            conteudoSslConf = System.Text.RegularExpressions.Regex.Replace(conteudoSslConf, System.Text.RegularExpressions.Regex.Escape(texto_a_procurar) + "\\b", (portPrefix + sslPort));
                            finalMsg = (finalMsg + (texto_a_procurar + ("  ->  " + (portPrefix + (sslPort + "\n")))));
                            foundPort = true;
                        }
                    }
                    if (foundPort) {
                        File.WriteAllText(filePathSslConf, conteudoSslConf);
                        MessageBox.Show(("Alteração feita em \'" + (filePathSslConf + ("\'\n\n" + finalMsg))));
                    }
                    else {
                        MessageBox.Show(("Não foi feita qualquer alteração em \'" + (filePathSslConf + "\'")));
                    }
                }
                else {
                    MessageBox.Show(("Não foi encontrado o ficheiro \'" + (filePathSslConf + "\' ")));
                }
            }
            catch (Exception exc) {
                _public_functions.saveLogError(exc);
            }
        }
        
        /// <summary>
        /// Locks the sync-server field and its save button, then unlocks both only when MAIN_SERVER
        /// contains "LOCALHOST" in any letter case and test mode is on. The field's text is
        /// refreshed from getDesktopServerSynch in every case.
        /// </summary>
        private void desktopServerSynch() {
            this.txtDeskSynchServer.Enabled = false;
            this.btDeskSynchServerSave.Enabled = false;
            if (_public_variables.MAIN_SERVER.ToUpper().Contains("LOCALHOST")) {
                if (_public_variables.DEVELOPMENT_STATUS) {
                    this.txtDeskSynchServer.Enabled = true;
                    this.btDeskSynchServerSave.Enabled = true;
                }
            }
            this.txtDeskSynchServer.Text = _public_functions.getDesktopServerSynch();
        }
        
        private void btDeskSynchServerSave_Click(object sender, System.EventArgs e) {
            try {
                // Sync files live under <APPLICATION_SERVER_DIR>\htdocs\<ROOT_SSETT>. That folder
                // is created here if missing.
                string dirItemSaveFile = _public_variables.APPLICATION_SERVER_DIR + "\\htdocs\\" + _public_variables.ROOT_SSETT;
                if (!Directory.Exists(dirItemSaveFile)) {
                    Directory.CreateDirectory(dirItemSaveFile);
                }
                string setFileName = "Synch_Local_To_ERP_Online_server.txt";
                string itemFile = Path.Combine(dirItemSaveFile, setFileName);
                // Updates the shared value before writing, so the in-memory setting changes even
                // if the file write then fails. Failures are shown to the user, not logged.
                _public_variables.DESKTOP_SSYNCH_SERVER = this.txtDeskSynchServer.Text.Trim();
                File.WriteAllText(itemFile, _public_variables.DESKTOP_SSYNCH_SERVER);
                MessageBox.Show("Operação realizada com sucesso");
            }
            catch (Exception exc) {
                MessageBox.Show(exc.Message);
            }
        }
        
        /// <summary>
        /// Writes "0" to the sync status file. The resume handler below writes "1" to the same
        /// file. Neither creates the folder, so a missing folder appears as the exception message.
        /// </summary>
        private void btDesktopSynchStop_Click(object sender, System.EventArgs e) {
            try {
                string dirItemSaveFile = _public_variables.APPLICATION_SERVER_DIR + "\\htdocs\\" + _public_variables.ROOT_SSETT;
                string setFileName = "Synch_Local_To_Online_Status.txt";
                string itemFile = Path.Combine(dirItemSaveFile, setFileName);
                File.WriteAllText(itemFile, "0");
                MessageBox.Show("Operação realizada com sucesso");
            }
            catch (Exception exc) {
                MessageBox.Show(exc.Message);
            }
        }
        
        private void btDesktopSynchResume_Click(object sender, System.EventArgs e) {
            try {
                string dirItemSaveFile = _public_variables.APPLICATION_SERVER_DIR + "\\htdocs\\" + _public_variables.ROOT_SSETT;
                string setFileName = "Synch_Local_To_Online_Status.txt";
                string itemFile = Path.Combine(dirItemSaveFile, setFileName);
                File.WriteAllText(itemFile, "1");
                MessageBox.Show("Operação realizada com sucesso");
            }
            catch (Exception exc) {
                MessageBox.Show(exc.Message);
            }
        }
        
        private void btAppStatusFixCefSharp_Click(object sender, System.EventArgs e) {
            try {
                this.settingStartInstallation(2);
            }
            catch (Exception ex) {
                _public_functions.saveLogError(ex);
            }
        }
        
        private void btOpenAnyDesk_Click(object sender, System.EventArgs e) {
            try {
                this.settingStartInstallation(3);
            }
            catch (Exception ex) {
                _public_functions.saveLogError(ex);
            }
        }
        
        /// <summary>
        /// Tries a TCP connection to the entered IP, first on port 25319 and then on 25320. The
        /// do/while runs exactly twice (i=1, then i=2, then stops). Each attempt blocks the UI
        /// thread until it connects or fails.
        /// </summary>
        private void btSettingPingToServer_Click(object sender, System.EventArgs e) {
            try {
                string finalmsg = "";
                string ip = this.txtServer.Text.Trim();
                if ((_public_functions.validateIpAddress(ip) == false)) {
                    MessageBox.Show("Endereço ip fora do formato.");
                    return;
                }
                int i = 0;
                do  {
                    i = (i + 1);
                    int port = ((i == 1) ? 25319 : 25320);
                    finalmsg = (finalmsg + ("Test " + (i + ("-> " + (ip + (":" + port))))));
                    using (TcpClient tcpclient = new TcpClient()) {
                        try {
                            tcpclient.Connect(ip, port);
                            finalmsg = (finalmsg + " Resultado -> SUCESSO \n");
                        }
                        catch (SocketException) {
                            finalmsg = (finalmsg + " Resultado -> NEGATIVO \n");
                        }
                    }
                }
                while ((i <= 1));
                MessageBox.Show(finalmsg);
            }
            catch (Exception exc) {
                _public_functions.saveLogError(exc);
            }
        }
        
        /// <summary>
        /// Shows a notice and then still tries to open a MySQL connection with the entered
        /// database, user and password, always against "localhost" and not against txtServer.
        /// </summary>
        private void btSettingValidateDB_Click(object sender, System.EventArgs e) {
            try {
                MessageBox.Show("Esta funcionalidade só pode ser usada no servidor");
                // test db connectin
                string userId = this.txtSettingDBUser.Text.Trim();
                string dataBase = this.txtSettingDB.Text.Trim();
                string password = this.txtSettingDBPass.Text.Trim();
                MySqlConnectionStringBuilder connectionBuilder = new MySqlConnectionStringBuilder();
                connectionBuilder.Server = "localhost";
                connectionBuilder.UserID = userId;
                connectionBuilder.Password = password;
                connectionBuilder.Database = dataBase;
                string connectionString = connectionBuilder.ConnectionString;
                bool success = false;
                try {
                    using (MySqlConnection connection = new MySqlConnection(connectionString)) {
                        connection.Open();
                        // Reached only if Open succeeds. A MySqlException leaves success false and
                        // produces the NEGATIVO message with likely causes.
                        success = true;
                        connection.Close();
                    }
                }
                catch (MySqlException) {
                }
                string finalmsg = "Teste de conexão a base de dados \nResultado ->";
                if (success) {
                    finalmsg = (finalmsg + "SUCESSO");
                }
                else {
                    finalmsg = (finalmsg + "NEGATIVO \n\nPossíveis causas: \n\t - Base de dados não existe;\n\t - Utilizador não existe;\n\t - Palavra passe errada;\n\t - Utilizador não tem permissão para gerir a base de dados indicada");
                }
                MessageBox.Show(finalmsg);
            }
            catch (Exception exc) {
                _public_functions.saveLogError(exc);
            }
        }
        
        private void btAppStatusStartNodeServer_Click(object sender, System.EventArgs e) {
            _public_functions.startNodeServer();
        }
        
        private void btAppStatusStopNodeServer_Click(object sender, System.EventArgs e) {
            try {
                _public_functions.settingStartStopServer(3, 0, true);
            }
            catch (Exception ex) {
                _public_functions.saveLogError(ex);
            }
        }
        
        /// <summary>
        /// Disposes the components container (which holds the tooltip) before the base form
        /// disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if ((disposing && (components != null))) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Creates every control, places the three tabs and their layout panels, and wires each
        /// button's Click, the tab control's SelectedIndexChanged and the form's Load to the
        /// handlers above. Layout is suspended while the controls are added and resumed at the end.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.TabControl1 = new System.Windows.Forms.TabControl();
            this.tabTestMode = new System.Windows.Forms.TabPage();
            this.btOpenAnyDesk = new System.Windows.Forms.Button();
            this.btDesktopSynchResume = new System.Windows.Forms.Button();
            this.btDesktopSynchStop = new System.Windows.Forms.Button();
            this.btDeskSynchServerSave = new System.Windows.Forms.Button();
            this.txtDeskSynchServer = new System.Windows.Forms.TextBox();
            this.btTestMode = new System.Windows.Forms.Button();
            this.txtTestModePass = new System.Windows.Forms.TextBox();
            this.tabAppServer = new System.Windows.Forms.TabPage();
            this.TableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.btAppStatusInstallServerPreConfig = new System.Windows.Forms.Button();
            this.btAppStatusInstall = new System.Windows.Forms.Button();
            this.btAppStatusRestore = new System.Windows.Forms.Button();
            this.lbAppStatusMsgServer = new System.Windows.Forms.Label();
            this.lbAppStatusMsgExist = new System.Windows.Forms.Label();
            this.FlowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.btAppStatusStopAppServer = new System.Windows.Forms.Button();
            this.btAppStatusStartAppServer = new System.Windows.Forms.Button();
            this.btAppStatusChangeAppPort = new System.Windows.Forms.Button();
            this.btAppStatusStartNodeServer = new System.Windows.Forms.Button();
            this.FlowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.btAppStatusStopDataBaseServer = new System.Windows.Forms.Button();
            this.btAppStatusStartDataBaseServer = new System.Windows.Forms.Button();
            this.btAppStatusFixCefSharp = new System.Windows.Forms.Button();
            this.btAppStatusStopNodeServer = new System.Windows.Forms.Button();
            this.TableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btAppStatusSaveFolder = new System.Windows.Forms.Button();
            this.txtApplicationDir = new System.Windows.Forms.TextBox();
            this.tabDBServer = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btSettingValidateDB = new System.Windows.Forms.Button();
            this.txtSettingDB = new System.Windows.Forms.TextBox();
            this.txtSettingDBUser = new System.Windows.Forms.TextBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.txtSettingDBPass = new System.Windows.Forms.TextBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.txtSettingDBPassConfirm = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btSettingPingToServer = new System.Windows.Forms.Button();
            this.txtServer = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.btSettingCancelDbParams = new System.Windows.Forms.Button();
            this.btSettingSaveDBParams = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.TabControl1.SuspendLayout();
            this.tabTestMode.SuspendLayout();
            this.tabAppServer.SuspendLayout();
            this.TableLayoutPanel3.SuspendLayout();
            this.FlowLayoutPanel2.SuspendLayout();
            this.FlowLayoutPanel3.SuspendLayout();
            this.TableLayoutPanel2.SuspendLayout();
            this.tabDBServer.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TabControl1
            // 
            this.TabControl1.Controls.Add(this.tabTestMode);
            this.TabControl1.Controls.Add(this.tabAppServer);
            this.TabControl1.Controls.Add(this.tabDBServer);
            this.TabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControl1.Location = new System.Drawing.Point(0, 0);
            this.TabControl1.Margin = new System.Windows.Forms.Padding(4);
            this.TabControl1.Name = "TabControl1";
            this.TabControl1.SelectedIndex = 0;
            this.TabControl1.Size = new System.Drawing.Size(970, 466);
            this.TabControl1.TabIndex = 6;
            this.TabControl1.SelectedIndexChanged += new System.EventHandler(this.TabControl1_SelectedIndexChanged);
            // 
            // tabTestMode
            // 
            this.tabTestMode.Controls.Add(this.btOpenAnyDesk);
            this.tabTestMode.Controls.Add(this.btDesktopSynchResume);
            this.tabTestMode.Controls.Add(this.btDesktopSynchStop);
            this.tabTestMode.Controls.Add(this.btDeskSynchServerSave);
            this.tabTestMode.Controls.Add(this.txtDeskSynchServer);
            this.tabTestMode.Controls.Add(this.btTestMode);
            this.tabTestMode.Controls.Add(this.txtTestModePass);
            this.tabTestMode.Location = new System.Drawing.Point(4, 25);
            this.tabTestMode.Margin = new System.Windows.Forms.Padding(4);
            this.tabTestMode.Name = "tabTestMode";
            this.tabTestMode.Padding = new System.Windows.Forms.Padding(4);
            this.tabTestMode.Size = new System.Drawing.Size(962, 437);
            this.tabTestMode.TabIndex = 3;
            this.tabTestMode.Text = "Modo teste";
            this.tabTestMode.UseVisualStyleBackColor = true;
            // 
            // btOpenAnyDesk
            // 
            this.btOpenAnyDesk.Location = new System.Drawing.Point(108, 193);
            this.btOpenAnyDesk.Name = "btOpenAnyDesk";
            this.btOpenAnyDesk.Size = new System.Drawing.Size(224, 31);
            this.btOpenAnyDesk.TabIndex = 6;
            this.btOpenAnyDesk.Text = "AnyDesk";
            this.btOpenAnyDesk.UseVisualStyleBackColor = true;
            this.btOpenAnyDesk.Click += new System.EventHandler(this.btOpenAnyDesk_Click);
            // 
            // btDesktopSynchResume
            // 
            this.btDesktopSynchResume.Location = new System.Drawing.Point(108, 155);
            this.btDesktopSynchResume.Name = "btDesktopSynchResume";
            this.btDesktopSynchResume.Size = new System.Drawing.Size(224, 32);
            this.btDesktopSynchResume.TabIndex = 5;
            this.btDesktopSynchResume.Text = "Retomar sincronização";
            this.btDesktopSynchResume.UseVisualStyleBackColor = true;
            this.btDesktopSynchResume.Click += new System.EventHandler(this.btDesktopSynchResume_Click);
            // 
            // btDesktopSynchStop
            // 
            this.btDesktopSynchStop.Location = new System.Drawing.Point(108, 117);
            this.btDesktopSynchStop.Name = "btDesktopSynchStop";
            this.btDesktopSynchStop.Size = new System.Drawing.Size(224, 32);
            this.btDesktopSynchStop.TabIndex = 4;
            this.btDesktopSynchStop.Text = "Parar a sincronização da base de dados";
            this.btDesktopSynchStop.UseVisualStyleBackColor = true;
            this.btDesktopSynchStop.Click += new System.EventHandler(this.btDesktopSynchStop_Click);
            // 
            // btDeskSynchServerSave
            // 
            this.btDeskSynchServerSave.Location = new System.Drawing.Point(341, 82);
            this.btDeskSynchServerSave.Name = "btDeskSynchServerSave";
            this.btDeskSynchServerSave.Size = new System.Drawing.Size(100, 32);
            this.btDeskSynchServerSave.TabIndex = 3;
            this.btDeskSynchServerSave.Text = "Guardar";
            this.btDeskSynchServerSave.UseVisualStyleBackColor = true;
            this.btDeskSynchServerSave.Click += new System.EventHandler(this.btDeskSynchServerSave_Click);
            // 
            // txtDeskSynchServer
            // 
            this.txtDeskSynchServer.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.txtDeskSynchServer.Location = new System.Drawing.Point(108, 82);
            this.txtDeskSynchServer.Name = "txtDeskSynchServer";
            this.txtDeskSynchServer.Size = new System.Drawing.Size(224, 29);
            this.txtDeskSynchServer.TabIndex = 2;
            // 
            // btTestMode
            // 
            this.btTestMode.Location = new System.Drawing.Point(341, 46);
            this.btTestMode.Margin = new System.Windows.Forms.Padding(4);
            this.btTestMode.Name = "btTestMode";
            this.btTestMode.Size = new System.Drawing.Size(100, 29);
            this.btTestMode.TabIndex = 1;
            this.btTestMode.Text = "Modo teste";
            this.btTestMode.UseVisualStyleBackColor = true;
            this.btTestMode.Click += new System.EventHandler(this.btTestMode_Click);
            // 
            // txtTestModePass
            // 
            this.txtTestModePass.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTestModePass.Location = new System.Drawing.Point(108, 46);
            this.txtTestModePass.Margin = new System.Windows.Forms.Padding(4);
            this.txtTestModePass.Name = "txtTestModePass";
            this.txtTestModePass.PasswordChar = '*';
            this.txtTestModePass.Size = new System.Drawing.Size(224, 29);
            this.txtTestModePass.TabIndex = 0;
            // 
            // tabAppServer
            // 
            this.tabAppServer.Controls.Add(this.TableLayoutPanel3);
            this.tabAppServer.Location = new System.Drawing.Point(4, 25);
            this.tabAppServer.Margin = new System.Windows.Forms.Padding(4);
            this.tabAppServer.Name = "tabAppServer";
            this.tabAppServer.Padding = new System.Windows.Forms.Padding(4);
            this.tabAppServer.Size = new System.Drawing.Size(962, 437);
            this.tabAppServer.TabIndex = 2;
            this.tabAppServer.Text = "Instalar servidor aplicacional";
            this.tabAppServer.UseVisualStyleBackColor = true;
            // 
            // TableLayoutPanel3
            // 
            this.TableLayoutPanel3.ColumnCount = 2;
            this.TableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 39.83607F));
            this.TableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60.16393F));
            this.TableLayoutPanel3.Controls.Add(this.btAppStatusInstallServerPreConfig, 0, 0);
            this.TableLayoutPanel3.Controls.Add(this.btAppStatusInstall, 0, 1);
            this.TableLayoutPanel3.Controls.Add(this.btAppStatusRestore, 0, 2);
            this.TableLayoutPanel3.Controls.Add(this.lbAppStatusMsgServer, 1, 1);
            this.TableLayoutPanel3.Controls.Add(this.lbAppStatusMsgExist, 1, 2);
            this.TableLayoutPanel3.Controls.Add(this.FlowLayoutPanel2, 0, 3);
            this.TableLayoutPanel3.Controls.Add(this.FlowLayoutPanel3, 1, 3);
            this.TableLayoutPanel3.Controls.Add(this.TableLayoutPanel2, 1, 0);
            this.TableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanel3.Location = new System.Drawing.Point(4, 4);
            this.TableLayoutPanel3.Margin = new System.Windows.Forms.Padding(4);
            this.TableLayoutPanel3.Name = "TableLayoutPanel3";
            this.TableLayoutPanel3.RowCount = 4;
            this.TableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.TableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.TableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 71F));
            this.TableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanel3.Size = new System.Drawing.Size(954, 429);
            this.TableLayoutPanel3.TabIndex = 0;
            // 
            // btAppStatusInstallServerPreConfig
            // 
            this.btAppStatusInstallServerPreConfig.AutoSize = true;
            this.btAppStatusInstallServerPreConfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btAppStatusInstallServerPreConfig.Location = new System.Drawing.Point(4, 4);
            this.btAppStatusInstallServerPreConfig.Margin = new System.Windows.Forms.Padding(4);
            this.btAppStatusInstallServerPreConfig.Name = "btAppStatusInstallServerPreConfig";
            this.btAppStatusInstallServerPreConfig.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.btAppStatusInstallServerPreConfig.Size = new System.Drawing.Size(364, 42);
            this.btAppStatusInstallServerPreConfig.TabIndex = 0;
            this.btAppStatusInstallServerPreConfig.Text = "Instalar Servidor Aplicacional (Pré-configurado)";
            this.toolTip1.SetToolTip(this.btAppStatusInstallServerPreConfig, "Instalar Servidor Aplicacional (Pré-configurado)");
            this.btAppStatusInstallServerPreConfig.UseVisualStyleBackColor = true;
            this.btAppStatusInstallServerPreConfig.Click += new System.EventHandler(this.btAppStatusInstallServerPreConfig_Click);
            // 
            // btAppStatusInstall
            // 
            this.btAppStatusInstall.AutoSize = true;
            this.btAppStatusInstall.Location = new System.Drawing.Point(4, 54);
            this.btAppStatusInstall.Margin = new System.Windows.Forms.Padding(4);
            this.btAppStatusInstall.Name = "btAppStatusInstall";
            this.btAppStatusInstall.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.btAppStatusInstall.Size = new System.Drawing.Size(267, 46);
            this.btAppStatusInstall.TabIndex = 1;
            this.btAppStatusInstall.Text = "Instalar Servidor Aplicacional";
            this.btAppStatusInstall.UseVisualStyleBackColor = true;
            this.btAppStatusInstall.Click += new System.EventHandler(this.btAppStatusInstall_Click);
            // 
            // btAppStatusRestore
            // 
            this.btAppStatusRestore.AutoSize = true;
            this.btAppStatusRestore.Location = new System.Drawing.Point(4, 119);
            this.btAppStatusRestore.Margin = new System.Windows.Forms.Padding(4);
            this.btAppStatusRestore.Name = "btAppStatusRestore";
            this.btAppStatusRestore.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.btAppStatusRestore.Size = new System.Drawing.Size(203, 46);
            this.btAppStatusRestore.TabIndex = 2;
            this.btAppStatusRestore.Text = "Restaurar Aplicativos";
            this.btAppStatusRestore.UseVisualStyleBackColor = true;
            this.btAppStatusRestore.Click += new System.EventHandler(this.btAppStatusRestore_Click);
            // 
            // lbAppStatusMsgServer
            // 
            this.lbAppStatusMsgServer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbAppStatusMsgServer.Location = new System.Drawing.Point(384, 50);
            this.lbAppStatusMsgServer.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbAppStatusMsgServer.Name = "lbAppStatusMsgServer";
            this.lbAppStatusMsgServer.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.lbAppStatusMsgServer.Size = new System.Drawing.Size(566, 65);
            this.lbAppStatusMsgServer.TabIndex = 3;
            this.lbAppStatusMsgServer.Text = "Estado do servidor aplicacional";
            // 
            // lbAppStatusMsgExist
            // 
            this.lbAppStatusMsgExist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbAppStatusMsgExist.Location = new System.Drawing.Point(384, 115);
            this.lbAppStatusMsgExist.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbAppStatusMsgExist.Name = "lbAppStatusMsgExist";
            this.lbAppStatusMsgExist.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.lbAppStatusMsgExist.Size = new System.Drawing.Size(566, 71);
            this.lbAppStatusMsgExist.TabIndex = 4;
            this.lbAppStatusMsgExist.Text = "Aplicativos instalados";
            // 
            // FlowLayoutPanel2
            // 
            this.FlowLayoutPanel2.Controls.Add(this.btAppStatusStopAppServer);
            this.FlowLayoutPanel2.Controls.Add(this.btAppStatusStartAppServer);
            this.FlowLayoutPanel2.Controls.Add(this.btAppStatusChangeAppPort);
            this.FlowLayoutPanel2.Controls.Add(this.btAppStatusStartNodeServer);
            this.FlowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.FlowLayoutPanel2.Location = new System.Drawing.Point(4, 190);
            this.FlowLayoutPanel2.Margin = new System.Windows.Forms.Padding(4);
            this.FlowLayoutPanel2.Name = "FlowLayoutPanel2";
            this.FlowLayoutPanel2.Size = new System.Drawing.Size(372, 235);
            this.FlowLayoutPanel2.TabIndex = 5;
            // 
            // btAppStatusStopAppServer
            // 
            this.btAppStatusStopAppServer.AutoSize = true;
            this.btAppStatusStopAppServer.Location = new System.Drawing.Point(4, 4);
            this.btAppStatusStopAppServer.Margin = new System.Windows.Forms.Padding(4);
            this.btAppStatusStopAppServer.Name = "btAppStatusStopAppServer";
            this.btAppStatusStopAppServer.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.btAppStatusStopAppServer.Size = new System.Drawing.Size(245, 46);
            this.btAppStatusStopAppServer.TabIndex = 0;
            this.btAppStatusStopAppServer.Text = "Para Servidor Aplicacional";
            this.btAppStatusStopAppServer.UseVisualStyleBackColor = true;
            this.btAppStatusStopAppServer.Click += new System.EventHandler(this.btAppStatusStopAppServer_Click);
            // 
            // btAppStatusStartAppServer
            // 
            this.btAppStatusStartAppServer.AutoSize = true;
            this.btAppStatusStartAppServer.Location = new System.Drawing.Point(4, 58);
            this.btAppStatusStartAppServer.Margin = new System.Windows.Forms.Padding(4);
            this.btAppStatusStartAppServer.Name = "btAppStatusStartAppServer";
            this.btAppStatusStartAppServer.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.btAppStatusStartAppServer.Size = new System.Drawing.Size(255, 46);
            this.btAppStatusStartAppServer.TabIndex = 1;
            this.btAppStatusStartAppServer.Text = "Iniciar Servidor Aplicacional";
            this.btAppStatusStartAppServer.UseVisualStyleBackColor = true;
            this.btAppStatusStartAppServer.Click += new System.EventHandler(this.btAppStatusStartAppServer_Click);
            // 
            // btAppStatusChangeAppPort
            // 
            this.btAppStatusChangeAppPort.AutoSize = true;
            this.btAppStatusChangeAppPort.Location = new System.Drawing.Point(4, 112);
            this.btAppStatusChangeAppPort.Margin = new System.Windows.Forms.Padding(4);
            this.btAppStatusChangeAppPort.Name = "btAppStatusChangeAppPort";
            this.btAppStatusChangeAppPort.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.btAppStatusChangeAppPort.Size = new System.Drawing.Size(359, 46);
            this.btAppStatusChangeAppPort.TabIndex = 2;
            this.btAppStatusChangeAppPort.Text = "Alterar porta aplicacional (25319, 7444)";
            this.btAppStatusChangeAppPort.UseVisualStyleBackColor = true;
            this.btAppStatusChangeAppPort.Click += new System.EventHandler(this.btAppStatusChangeAppPort_Click);
            // 
            // btAppStatusStartNodeServer
            // 
            this.btAppStatusStartNodeServer.AutoSize = true;
            this.btAppStatusStartNodeServer.Location = new System.Drawing.Point(4, 166);
            this.btAppStatusStartNodeServer.Margin = new System.Windows.Forms.Padding(4);
            this.btAppStatusStartNodeServer.Name = "btAppStatusStartNodeServer";
            this.btAppStatusStartNodeServer.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.btAppStatusStartNodeServer.Size = new System.Drawing.Size(257, 46);
            this.btAppStatusStartNodeServer.TabIndex = 3;
            this.btAppStatusStartNodeServer.Text = "Iniciar Servidor Aplicacional 2 (25320)";
            this.btAppStatusStartNodeServer.UseVisualStyleBackColor = true;
            this.btAppStatusStartNodeServer.Click += new System.EventHandler(this.btAppStatusStartNodeServer_Click);
            // 
            // FlowLayoutPanel3
            // 
            this.FlowLayoutPanel3.Controls.Add(this.btAppStatusStopDataBaseServer);
            this.FlowLayoutPanel3.Controls.Add(this.btAppStatusStartDataBaseServer);
            this.FlowLayoutPanel3.Controls.Add(this.btAppStatusFixCefSharp);
            this.FlowLayoutPanel3.Controls.Add(this.btAppStatusStopNodeServer);
            this.FlowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlowLayoutPanel3.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.FlowLayoutPanel3.Location = new System.Drawing.Point(384, 190);
            this.FlowLayoutPanel3.Margin = new System.Windows.Forms.Padding(4);
            this.FlowLayoutPanel3.Name = "FlowLayoutPanel3";
            this.FlowLayoutPanel3.Size = new System.Drawing.Size(566, 235);
            this.FlowLayoutPanel3.TabIndex = 6;
            // 
            // btAppStatusStopDataBaseServer
            // 
            this.btAppStatusStopDataBaseServer.AutoSize = true;
            this.btAppStatusStopDataBaseServer.Location = new System.Drawing.Point(4, 4);
            this.btAppStatusStopDataBaseServer.Margin = new System.Windows.Forms.Padding(4);
            this.btAppStatusStopDataBaseServer.Name = "btAppStatusStopDataBaseServer";
            this.btAppStatusStopDataBaseServer.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.btAppStatusStopDataBaseServer.Size = new System.Drawing.Size(227, 46);
            this.btAppStatusStopDataBaseServer.TabIndex = 0;
            this.btAppStatusStopDataBaseServer.Text = "Para Servidor de Dados";
            this.btAppStatusStopDataBaseServer.UseVisualStyleBackColor = true;
            this.btAppStatusStopDataBaseServer.Click += new System.EventHandler(this.btAppStatusStopDataBaseServer_Click);
            // 
            // btAppStatusStartDataBaseServer
            // 
            this.btAppStatusStartDataBaseServer.AutoSize = true;
            this.btAppStatusStartDataBaseServer.Location = new System.Drawing.Point(4, 58);
            this.btAppStatusStartDataBaseServer.Margin = new System.Windows.Forms.Padding(4);
            this.btAppStatusStartDataBaseServer.Name = "btAppStatusStartDataBaseServer";
            this.btAppStatusStartDataBaseServer.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.btAppStatusStartDataBaseServer.Size = new System.Drawing.Size(236, 46);
            this.btAppStatusStartDataBaseServer.TabIndex = 1;
            this.btAppStatusStartDataBaseServer.Text = "Iniciar Servidor de Dados";
            this.btAppStatusStartDataBaseServer.UseVisualStyleBackColor = true;
            this.btAppStatusStartDataBaseServer.Click += new System.EventHandler(this.btAppStatusStartDataBaseServer_Click);
            // 
            // btAppStatusFixCefSharp
            // 
            this.btAppStatusFixCefSharp.AutoSize = true;
            this.btAppStatusFixCefSharp.Location = new System.Drawing.Point(4, 112);
            this.btAppStatusFixCefSharp.Margin = new System.Windows.Forms.Padding(4);
            this.btAppStatusFixCefSharp.Name = "btAppStatusFixCefSharp";
            this.btAppStatusFixCefSharp.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.btAppStatusFixCefSharp.Size = new System.Drawing.Size(236, 46);
            this.btAppStatusFixCefSharp.TabIndex = 2;
            this.btAppStatusFixCefSharp.Text = "Corrigir CefSharp";
            this.btAppStatusFixCefSharp.UseVisualStyleBackColor = true;
            this.btAppStatusFixCefSharp.Click += new System.EventHandler(this.btAppStatusFixCefSharp_Click);
            // 
            // btAppStatusStopNodeServer
            // 
            this.btAppStatusStopNodeServer.AutoSize = true;
            this.btAppStatusStopNodeServer.Location = new System.Drawing.Point(4, 166);
            this.btAppStatusStopNodeServer.Margin = new System.Windows.Forms.Padding(4);
            this.btAppStatusStopNodeServer.Name = "btAppStatusStopNodeServer";
            this.btAppStatusStopNodeServer.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.btAppStatusStopNodeServer.Size = new System.Drawing.Size(257, 46);
            this.btAppStatusStopNodeServer.TabIndex = 4;
            this.btAppStatusStopNodeServer.Text = "Parar Servidor Aplicacional 2 (25320)";
            this.btAppStatusStopNodeServer.UseVisualStyleBackColor = true;
            this.btAppStatusStopNodeServer.Click += new System.EventHandler(this.btAppStatusStopNodeServer_Click);
            // 
            // TableLayoutPanel2
            // 
            this.TableLayoutPanel2.ColumnCount = 2;
            this.TableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.TableLayoutPanel2.Controls.Add(this.btAppStatusSaveFolder, 1, 0);
            this.TableLayoutPanel2.Controls.Add(this.txtApplicationDir, 0, 0);
            this.TableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanel2.Location = new System.Drawing.Point(384, 4);
            this.TableLayoutPanel2.Margin = new System.Windows.Forms.Padding(4);
            this.TableLayoutPanel2.Name = "TableLayoutPanel2";
            this.TableLayoutPanel2.RowCount = 1;
            this.TableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanel2.Size = new System.Drawing.Size(566, 42);
            this.TableLayoutPanel2.TabIndex = 7;
            // 
            // btAppStatusSaveFolder
            // 
            this.btAppStatusSaveFolder.AutoSize = true;
            this.btAppStatusSaveFolder.Location = new System.Drawing.Point(410, 4);
            this.btAppStatusSaveFolder.Margin = new System.Windows.Forms.Padding(4);
            this.btAppStatusSaveFolder.Name = "btAppStatusSaveFolder";
            this.btAppStatusSaveFolder.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.btAppStatusSaveFolder.Size = new System.Drawing.Size(152, 34);
            this.btAppStatusSaveFolder.TabIndex = 3;
            this.btAppStatusSaveFolder.Text = "Procurar";
            this.btAppStatusSaveFolder.UseVisualStyleBackColor = true;
            this.btAppStatusSaveFolder.Click += new System.EventHandler(this.btAppStatusSaveFolder_Click);
            // 
            // txtApplicationDir
            // 
            this.txtApplicationDir.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtApplicationDir.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtApplicationDir.Location = new System.Drawing.Point(4, 4);
            this.txtApplicationDir.Margin = new System.Windows.Forms.Padding(4);
            this.txtApplicationDir.Name = "txtApplicationDir";
            this.txtApplicationDir.ReadOnly = true;
            this.txtApplicationDir.Size = new System.Drawing.Size(398, 29);
            this.txtApplicationDir.TabIndex = 4;
            // 
            // tabDBServer
            // 
            this.tabDBServer.AccessibleName = "";
            this.tabDBServer.Controls.Add(this.groupBox2);
            this.tabDBServer.Controls.Add(this.groupBox1);
            this.tabDBServer.Controls.Add(this.btSettingCancelDbParams);
            this.tabDBServer.Controls.Add(this.btSettingSaveDBParams);
            this.tabDBServer.Location = new System.Drawing.Point(4, 25);
            this.tabDBServer.Margin = new System.Windows.Forms.Padding(4);
            this.tabDBServer.Name = "tabDBServer";
            this.tabDBServer.Padding = new System.Windows.Forms.Padding(4);
            this.tabDBServer.Size = new System.Drawing.Size(962, 437);
            this.tabDBServer.TabIndex = 1;
            this.tabDBServer.Text = "Indicar servidor de dados";
            this.tabDBServer.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btSettingValidateDB);
            this.groupBox2.Controls.Add(this.txtSettingDB);
            this.groupBox2.Controls.Add(this.txtSettingDBUser);
            this.groupBox2.Controls.Add(this.Label5);
            this.groupBox2.Controls.Add(this.Label2);
            this.groupBox2.Controls.Add(this.txtSettingDBPass);
            this.groupBox2.Controls.Add(this.Label4);
            this.groupBox2.Controls.Add(this.Label3);
            this.groupBox2.Controls.Add(this.txtSettingDBPassConfirm);
            this.groupBox2.Location = new System.Drawing.Point(8, 89);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(915, 213);
            this.groupBox2.TabIndex = 13;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Base de dados (apenas para servidor)";
            // 
            // btSettingValidateDB
            // 
            this.btSettingValidateDB.Location = new System.Drawing.Point(689, 38);
            this.btSettingValidateDB.Name = "btSettingValidateDB";
            this.btSettingValidateDB.Size = new System.Drawing.Size(101, 29);
            this.btSettingValidateDB.TabIndex = 10;
            this.btSettingValidateDB.Text = "Validar";
            this.toolTip1.SetToolTip(this.btSettingValidateDB, "Validar conexão com a base de dados. Só pode ser utilizado no servidor.");
            this.btSettingValidateDB.UseVisualStyleBackColor = true;
            this.btSettingValidateDB.Click += new System.EventHandler(this.btSettingValidateDB_Click);
            // 
            // txtSettingDB
            // 
            this.txtSettingDB.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSettingDB.Location = new System.Drawing.Point(262, 38);
            this.txtSettingDB.Margin = new System.Windows.Forms.Padding(4);
            this.txtSettingDB.Name = "txtSettingDB";
            this.txtSettingDB.Size = new System.Drawing.Size(420, 29);
            this.txtSettingDB.TabIndex = 3;
            this.toolTip1.SetToolTip(this.txtSettingDB, "Preencher apenas se for o servidor");
            // 
            // txtSettingDBUser
            // 
            this.txtSettingDBUser.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSettingDBUser.Location = new System.Drawing.Point(262, 76);
            this.txtSettingDBUser.Margin = new System.Windows.Forms.Padding(4);
            this.txtSettingDBUser.Name = "txtSettingDBUser";
            this.txtSettingDBUser.Size = new System.Drawing.Size(420, 29);
            this.txtSettingDBUser.TabIndex = 5;
            this.toolTip1.SetToolTip(this.txtSettingDBUser, "Preencher apenas se for o servidor");
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label5.Location = new System.Drawing.Point(124, 42);
            this.Label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(124, 23);
            this.Label5.TabIndex = 2;
            this.Label5.Text = "Base de dados:";
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label2.Location = new System.Drawing.Point(17, 80);
            this.Label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(226, 23);
            this.Label2.TabIndex = 4;
            this.Label2.Text = "Utilizador da base de dados:";
            // 
            // txtSettingDBPass
            // 
            this.txtSettingDBPass.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSettingDBPass.Location = new System.Drawing.Point(262, 115);
            this.txtSettingDBPass.Margin = new System.Windows.Forms.Padding(4);
            this.txtSettingDBPass.Name = "txtSettingDBPass";
            this.txtSettingDBPass.PasswordChar = '*';
            this.txtSettingDBPass.Size = new System.Drawing.Size(420, 29);
            this.txtSettingDBPass.TabIndex = 7;
            this.toolTip1.SetToolTip(this.txtSettingDBPass, "Preencher apenas se for o servidor");
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label4.Location = new System.Drawing.Point(44, 156);
            this.Label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(203, 23);
            this.Label4.TabIndex = 8;
            this.Label4.Text = "Confirmar palavra-passe::";
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label3.Location = new System.Drawing.Point(132, 118);
            this.Label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(117, 23);
            this.Label3.TabIndex = 6;
            this.Label3.Text = "Palavra-passe:";
            // 
            // txtSettingDBPassConfirm
            // 
            this.txtSettingDBPassConfirm.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSettingDBPassConfirm.Location = new System.Drawing.Point(262, 153);
            this.txtSettingDBPassConfirm.Margin = new System.Windows.Forms.Padding(4);
            this.txtSettingDBPassConfirm.Name = "txtSettingDBPassConfirm";
            this.txtSettingDBPassConfirm.PasswordChar = '*';
            this.txtSettingDBPassConfirm.Size = new System.Drawing.Size(420, 29);
            this.txtSettingDBPassConfirm.TabIndex = 9;
            this.toolTip1.SetToolTip(this.txtSettingDBPassConfirm, "Preencher apenas se for o servidor");
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btSettingPingToServer);
            this.groupBox1.Controls.Add(this.txtServer);
            this.groupBox1.Controls.Add(this.Label1);
            this.groupBox1.Location = new System.Drawing.Point(7, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(916, 68);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Definições gerais";
            // 
            // btSettingPingToServer
            // 
            this.btSettingPingToServer.Location = new System.Drawing.Point(690, 27);
            this.btSettingPingToServer.Name = "btSettingPingToServer";
            this.btSettingPingToServer.Size = new System.Drawing.Size(101, 27);
            this.btSettingPingToServer.TabIndex = 2;
            this.btSettingPingToServer.Text = "Pingar";
            this.btSettingPingToServer.UseVisualStyleBackColor = true;
            this.btSettingPingToServer.Click += new System.EventHandler(this.btSettingPingToServer_Click);
            // 
            // txtServer
            // 
            this.txtServer.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtServer.Location = new System.Drawing.Point(263, 27);
            this.txtServer.Margin = new System.Windows.Forms.Padding(4);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new System.Drawing.Size(420, 29);
            this.txtServer.TabIndex = 1;
            this.toolTip1.SetToolTip(this.txtServer, "No servidor, preencher com \'localhost\'");
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label1.Location = new System.Drawing.Point(149, 30);
            this.Label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(106, 23);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Servidor (IP):";
            // 
            // btSettingCancelDbParams
            // 
            this.btSettingCancelDbParams.AutoSize = true;
            this.btSettingCancelDbParams.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btSettingCancelDbParams.Location = new System.Drawing.Point(378, 318);
            this.btSettingCancelDbParams.Margin = new System.Windows.Forms.Padding(4);
            this.btSettingCancelDbParams.Name = "btSettingCancelDbParams";
            this.btSettingCancelDbParams.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.btSettingCancelDbParams.Size = new System.Drawing.Size(115, 53);
            this.btSettingCancelDbParams.TabIndex = 11;
            this.btSettingCancelDbParams.Text = "Cancelar";
            this.btSettingCancelDbParams.UseVisualStyleBackColor = true;
            this.btSettingCancelDbParams.Click += new System.EventHandler(this.btSettingCancelDbParams_Click);
            // 
            // btSettingSaveDBParams
            // 
            this.btSettingSaveDBParams.AutoSize = true;
            this.btSettingSaveDBParams.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btSettingSaveDBParams.Location = new System.Drawing.Point(270, 318);
            this.btSettingSaveDBParams.Margin = new System.Windows.Forms.Padding(4);
            this.btSettingSaveDBParams.Name = "btSettingSaveDBParams";
            this.btSettingSaveDBParams.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.btSettingSaveDBParams.Size = new System.Drawing.Size(109, 53);
            this.btSettingSaveDBParams.TabIndex = 10;
            this.btSettingSaveDBParams.Text = "Guardar";
            this.btSettingSaveDBParams.UseVisualStyleBackColor = true;
            this.btSettingSaveDBParams.Click += new System.EventHandler(this.btSettingSaveDBParams_Click);
            // 
            // formSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(970, 466);
            this.Controls.Add(this.TabControl1);
            this.Name = "formSetting";
            this.Text = "Definições";
            this.Load += new System.EventHandler(this.formSetting_Load);
            this.TabControl1.ResumeLayout(false);
            this.tabTestMode.ResumeLayout(false);
            this.tabTestMode.PerformLayout();
            this.tabAppServer.ResumeLayout(false);
            this.TableLayoutPanel3.ResumeLayout(false);
            this.TableLayoutPanel3.PerformLayout();
            this.FlowLayoutPanel2.ResumeLayout(false);
            this.FlowLayoutPanel2.PerformLayout();
            this.FlowLayoutPanel3.ResumeLayout(false);
            this.FlowLayoutPanel3.PerformLayout();
            this.TableLayoutPanel2.ResumeLayout(false);
            this.TableLayoutPanel2.PerformLayout();
            this.tabDBServer.ResumeLayout(false);
            this.tabDBServer.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
