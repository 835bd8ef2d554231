/*
 * Starts the local application server stack and hands the user off to a browser pointed at port
 * 25320 of the configured main server. On load it sets the window title, prepares the encrypter,
 * gathers the MAC list and runs startDefinition, which loads server parameters, starts local
 * servers when the main server resolves to this machine, syncs, and opens the start or setup URL.
 * It then embeds a borderless settings form in a tab and offers installation when the server
 * folder lacks mysql. The side buttons each build one URL and pass it to openBrowser, which falls
 * back from Chrome to Edge to the shell. timerForNodeServer restarts the node server every
 * 10800000 ms, which is three hours.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms;



namespace BridaTia
{
    public partial class formMainForm : Form
    {

        string lastUrl = "x";
        /// <summary>
        /// Filled on Load with every adapter's physical address, each followed by a semicolon.
        /// </summary>
        string MACHINE_MAC_ADDRESS = "";
        string CURRENT_PAGE_TITLE = "";

        
        /// <summary>
        /// Script tag that cancels the browser's contextmenu event, so right-click menus do not
        /// open in a page it is injected into.
        /// </summary>
        string disableRightClick = "<script>document.addEventListener('contextmenu', function(event){event.preventDefault();}, false);</script>";

        public formMainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Any exception here is shown in a message box rather than logged, and answering No to the
        /// install prompt just ends the handler.
        /// </summary>
        private void formMainForm_Load(object sender, EventArgs e)
        {
            try
            {
                //Rearange Panels
                Controls.SetChildIndex(pnlDownloadProgress, 4);
                // WinForms docks children from the back of the z-order to the front, so pushing
                // the left button strip backward lets it claim its column before the tab control
                // added below fills the rest.
                Controls.SetChildIndex(flowLayoutPanel1, 5);

                //Title
                this.Text = Application.ProductName + " v" + Application.ProductVersion;

                // Set Crypterr
                _public_functions.setEncrypter();

                //encontrar dados da máquina
                MACHINE_MAC_ADDRESS = getMachineMacAddress();

                //Confiração do inicio do programa...
                startDefinition();

                //Load TabControl - Base Console
                TabControl tabControl0 = new TabControl();
                this.Controls.Add(tabControl0);

                TabPage tabPage0 = new TabPage("Definições");
                tabControl0.TabPages.Add(tabPage0);

                tabControl0.Dock = DockStyle.Fill;

                //Load Page setting
                formSetting FORM = new formSetting();
                // A form must stop being top-level before it can be added to another control's
                // Controls collection; WinForms throws otherwise.
                FORM.TopLevel = false;
                FORM.FormBorderStyle = FormBorderStyle.None;
                FORM.AutoScaleMode = AutoScaleMode.Dpi;
                if (!tabPage0.Controls.Contains(FORM))
                {
                    tabPage0.Controls.Add(FORM);
                    FORM.Dock = DockStyle.Fill;
                    FORM.Show();
                    this.Refresh();
                }

                this.Refresh();
                // Index 0 puts the tab control in front, so it is docked last and its Fill takes
                // only the space left beside the button strip.
                Controls.SetChildIndex(tabControl0, 0);


                //install server when doesnt exist..
                string serverDir = _public_variables.APPLICATION_SERVER_DIR;
                // The mysql subfolder is the marker for an installed server; without it the user
                // is offered installation.
                string mainDir = serverDir + "/mysql";
                if (!System.IO.Directory.Exists(mainDir))
                {
                    var ask = MessageBox.Show("Verificamos que o servidor aplicacional ainda não foi instalado no directório: \n\n" + serverDir + "\n\nDeseja instalar o servidor aplicacional agora?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (ask == DialogResult.No) { return;}

                    // Drives the embedded settings form as if the user had opened its server tab
                    // and pressed the install button, using its exposed members.
                    FORM.TabControl1.SelectedTab = FORM.tabAppServer;
                    FORM.btAppStatusInstallServerPreConfig.PerformClick();

                }


            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message);
            }


        }

        /// <summary>
        /// Order matters: server parameters are loaded first, then startLocalServers reads
        /// MAIN_SERVER and APPLICATION_SERVER_DIR, and only after the synch call is the browser
        /// opened.
        /// </summary>
        public void startDefinition()
        {

           
            //GetSetup
            _public_functions.getServersParams();

            //start local server
            startLocalServers();

            //get Synch
            _public_functions.getDesktopServerSynch();
           

            
            // Left empty, the browser opens the server root, for example "localhost:25320/".
            string urlSetup = "";
            
            //verify if setup already done...
            string serverDir = _public_variables.APPLICATION_SERVER_DIR;
            string needDbReviewFile = serverDir + "/htdocs/" + _public_variables.APPLICATION_NEED_DB_REVIEW_FILE_NAME;
            // The presence of this file under htdocs switches the start page to the quick setup
            // page, tagged with this machine's MAC list.
            if (System.IO.File.Exists(needDbReviewFile)){ 
                urlSetup = _public_variables.ROOT_SSETT + "v4/app/Setup/SetupQuick.html?mac=" + getMachineMacAddress();
            }
           
            string url = _public_variables.MAIN_SERVER + ":25320/" + urlSetup;
            openBrowser(url);


        }

        /// <summary>
        /// PhysicalAddress.ToString gives uppercase hex without separators, and adapters without an
        /// address give an empty string, so two adapters where one has no address yield a string
        /// like "A;;".
        /// </summary>
        private string getMachineMacAddress()
        {

            NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
            String sMacAddress = string.Empty;

            foreach (NetworkInterface adapter in nics)
            {
                String sMacAddr = adapter.GetPhysicalAddress().ToString();
                sMacAddress = sMacAddress + sMacAddr + ";";
            }



            return sMacAddress;

        }

      

        /// <summary>
        /// Each root is trimmed of trailing slashes and given a leading one, so a root "srh/"
        /// becomes "/srh" and "host:25320/srh" becomes "host:25320/srh/login"; any other URL is
        /// returned unchanged.
        /// </summary>
        private string reviewUrl(string url)
        {

            string ROOT_SETUP = "/" + _public_variables.ROOT_SSETT.TrimEnd('/');
            string ROOT_CERP = "/" + _public_variables.ROOT_SERP.TrimEnd('/');
            string ROOT_GERAL = "/" + _public_variables.ROOT_SGEST.TrimEnd('/');
            string ROOT_RH = "/" + _public_variables.ROOT_SRH.TrimEnd('/');


            if (url.EndsWith(ROOT_CERP) | url.EndsWith(ROOT_GERAL) | url.EndsWith(ROOT_RH) |  url.EndsWith(ROOT_SETUP)) url += "/login";

            return url;

        }

        /// <summary>
        /// Emits one sessionStorage.setItem line per pair, with element 0 as the key and element 1
        /// as the value, both placed verbatim in single quotes; an empty list returns "".
        /// </summary>
        private string setTreatmentSessionStorage(List<string[]> contentList)
        {
            string scriptToAdd = "";
            if (contentList.Count < 0) { return string.Empty; }

            for (int i = 0; i <= contentList.Count - 1; i++)
            {
                string hashKey = contentList[i][0];
                string value = contentList[i][1];
                scriptToAdd = scriptToAdd + "sessionStorage.setItem('" + hashKey + "', '" + value + "'); \n";
            }

    
            return scriptToAdd;

        }

        /// <summary>
        /// The three sale page names are matched ignoring case and all map to "SaleInvoice", but
        /// the lookup below compares exactly, so "saleinvpayment" finds the "SaleInvoice" entry
        /// while "saleinvoice" finds nothing and returns "".
        /// </summary>
        private string getHtmlContent(List<string[]> contentList, string page)
        {

            if (page.ToLower() == "SaleInvPayment".ToLower() || page.ToLower() == "SaleWorkingDocument".ToLower() || page.ToLower() ==  "SaleNewOrder".ToLower())
            {
                page = "SaleInvoice";
            }
    
            if (contentList.Count <0) { return string.Empty; }

            for (int i = 0; i <= contentList.Count - 1; i++)
            {
                // The first entry whose key matches wins; its second element is base64-decoded
                // into HTML.
                if (contentList[i][0] == page)
                    return _public_functions.base64Decode(contentList[i][1]);
            }

            return string.Empty;


        }

        /// <summary>
        /// The modal settings dialog returning OK reruns startDefinition, which restarts local
        /// servers and opens a new browser window; failures are only logged.
        /// </summary>
        private void btShowDeskSetting_Click(object sender, EventArgs e)
        {
            try
            {


                formSetting FORM = new formSetting();
                DialogResult result = FORM.ShowDialog();
                if (result == DialogResult.OK)
                {
                    startDefinition();
                }

            }
            catch (Exception eX)
            {
                _public_functions.saveLogError(eX);
            }
        }

        private void startLocalServers()
        {

            //verify if local or remote
            try
            {
                // Both names are resolved through DNS and compared ignoring case; a match means
                // this machine hosts the main server and must start its own services.
                string localHost = Dns.GetHostEntry("localhost").HostName;
                string serverHost = Dns.GetHostEntry(_public_variables.MAIN_SERVER).HostName;

               if ((localHost.ToUpper() == serverHost.ToUpper()))
                    {
                    //start mysql & apache
                    _public_functions.settingStartStopServer(1, 1, false);
                    // Codes 1 and 2 are started in that order before the node server and updater
                    // are launched.
                    _public_functions.settingStartStopServer(2, 1, false);

                    //start node server
                    String path = _public_variables.APPLICATION_SERVER_DIR + "\\htdocs\\snodeserver/snodeserver.exe";
                    Process p = new Process();
                    p.StartInfo.FileName = path;
                    p.StartInfo.CreateNoWindow = true;
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    p.Start();
                    // Dispose releases only this Process object; the started executable keeps
                    // running.
                    p.Dispose();

                    //start update
                    path = _public_variables.APPLICATION_SERVER_DIR + "\\htdocs\\snodeserver/updater.exe";
                    Process p0 = new Process();
                    p0.StartInfo.FileName = path;
                    p0.StartInfo.CreateNoWindow = true;
                    p0.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    p0.Start();
                    p0.Dispose();

                }


            }
            catch (Exception)
            {
                // Any failure, whether DNS resolution or a missing executable, lands here and
                // offers installation.
                var ask = MessageBox.Show("Erro ao iniciar servidor aplicacional. \nProvavelmente o servidor não está instalado. \n\nDeseja instalar o servidor aplicacional agora?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (ask == DialogResult.Yes)
                {
                    // Shown non-modally so it can be switched to the server tab and driven by a
                    // simulated click.
                    formSetting FORM = new formSetting();
                    FORM.Show();
                    FORM.TabControl1.SelectedTab = FORM.tabAppServer;
                    FORM.btAppStatusInstallServerPreConfig.PerformClick();
                }
            }
            



        }

       


        private void btSRHStartPanel_Click(object sender, EventArgs e)
        {
            try
            {
                // The root is joined directly to "login", so it needs its own trailing slash to
                // produce a path such as "srh/login".
                string url = _public_variables.MAIN_SERVER + ":25320/" + _public_variables.ROOT_SRH + "login";
                openBrowser(url);

            }
            catch (Exception eX)
            {
                _public_functions.saveLogError(eX);
            }
        }

        private void btSSettingStartPanel_Click(object sender, EventArgs e)
        {
            try
            {
                string url = _public_variables.MAIN_SERVER + ":25320/" + _public_variables.ROOT_SSETT + "v4/app/Setup/SetupQuick.html?mac=" + getMachineMacAddress();
                openBrowser(url);

            }
            catch (Exception eX)
            {
                _public_functions.saveLogError(eX);
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // ProgressBar.Value throws when the value lies outside Minimum..Maximum, which default
            // to 0 and 100.
            pbarDownloadProgress.Value = _public_variables.CURRENT_DOWNLOAD_PROGRESS;
        }

        private void btReloadPage_Click(object sender, EventArgs e)
        {
            try
            {

            }
            catch (Exception eX)
            {
                _public_functions.saveLogError(eX);
            }
        }

        private void btBackPage_Click(object sender, EventArgs e)
        {
            try
            {

                
            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message);
                _public_functions.saveLogError(eX);
            }
        }

       

        private void btSERPStartPanel_Click(object sender, EventArgs e)
        {
            try
            {
                string url = _public_variables.MAIN_SERVER + ":25320/" + _public_variables.ROOT_SERP + "v4";
                openBrowser(url);

            }
            catch (Exception eX)
            {
                _public_functions.saveLogError(eX);
            }
        }

        private void btSWorkStartPanel_Click(object sender, EventArgs e)
        {
            try
            {
                string url = _public_variables.MAIN_SERVER + ":25320/" + _public_variables.ROOT_SWORK + "login";
                openBrowser(url);

            }
            catch (Exception eX)
            {
                _public_functions.saveLogError(eX);
            }
        }

        private void btSTokenStartPanel_Click(object sender, EventArgs e)
        {
            try
            {
                string url = _public_variables.MAIN_SERVER + ":25320/" + _public_variables.ROOT_STOKEN + "v4";
                openBrowser(url);

            }
            catch (Exception eX)
            {
                _public_functions.saveLogError(eX);
            }
        }

        private void btChromeOpen_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the same ERP address as the ERP button, giving a plain browser window on
                // it.
                string url = _public_variables.MAIN_SERVER + ":25320/" + _public_variables.ROOT_SERP + "v4";
                openBrowser(url);

            }
            catch (Exception eX)
            {
                _public_functions.saveLogError(eX);
            }
        }

        private void openBrowser(string url)
        {
            try
            {
                Process.Start("chrome.exe", url);
            }
            catch (Exception)
            {
                try
                {
                    Process.Start("msedge.exe", url);
                }
                catch (Exception)
                {
                    Process.Start("http://" + url);
                }
            }
        }

        private void timerForNodeServer_Tick(object sender, EventArgs e)
        {
            //restart us
            _public_functions.settingStartStopServer(3, 0, true);
            _public_functions.startNodeServer();
            MessageBox.Show("Servidor aplicacional reiniciado as " + DateTime.Now);
            


        }
    }

}
