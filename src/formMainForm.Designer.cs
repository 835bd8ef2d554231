namespace BridaTia
{
    partial class formMainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formMainForm));
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btShowDeskSetting = new System.Windows.Forms.Button();
            this.imglIcones = new System.Windows.Forms.ImageList(this.components);
            this.btSERPStartPanel = new System.Windows.Forms.Button();
            this.btSRHStartPanel = new System.Windows.Forms.Button();
            this.btSWorkStartPanel = new System.Windows.Forms.Button();
            this.btSTokenStartPanel = new System.Windows.Forms.Button();
            this.btSSettingStartPanel = new System.Windows.Forms.Button();
            this.btChromeOpen = new System.Windows.Forms.Button();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.timerForUrl = new System.Windows.Forms.Timer(this.components);
            this.pbarDownloadProgress = new System.Windows.Forms.ProgressBar();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pnlDownloadProgress = new System.Windows.Forms.Panel();
            this.timerForNodeServer = new System.Windows.Forms.Timer(this.components);
            this.flowLayoutPanel1.SuspendLayout();
            this.pnlDownloadProgress.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btShowDeskSetting);
            this.flowLayoutPanel1.Controls.Add(this.btSERPStartPanel);
            this.flowLayoutPanel1.Controls.Add(this.btSRHStartPanel);
            this.flowLayoutPanel1.Controls.Add(this.btSWorkStartPanel);
            this.flowLayoutPanel1.Controls.Add(this.btSTokenStartPanel);
            this.flowLayoutPanel1.Controls.Add(this.btSSettingStartPanel);
            this.flowLayoutPanel1.Controls.Add(this.btChromeOpen);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(43, 520);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // btShowDeskSetting
            // 
            this.btShowDeskSetting.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btShowDeskSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btShowDeskSetting.ImageKey = "menu_bars_white.png";
            this.btShowDeskSetting.ImageList = this.imglIcones;
            this.btShowDeskSetting.Location = new System.Drawing.Point(6, 13);
            this.btShowDeskSetting.Name = "btShowDeskSetting";
            this.btShowDeskSetting.Size = new System.Drawing.Size(30, 30);
            this.btShowDeskSetting.TabIndex = 2;
            this.ToolTip1.SetToolTip(this.btShowDeskSetting, "Definições de colenexão");
            this.btShowDeskSetting.UseVisualStyleBackColor = false;
            this.btShowDeskSetting.Click += new System.EventHandler(this.btShowDeskSetting_Click);
            // 
            // imglIcones
            // 
            this.imglIcones.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglIcones.ImageStream")));
            this.imglIcones.TransparentColor = System.Drawing.Color.Transparent;
            this.imglIcones.Images.SetKeyName(0, "sw_icon_png.png");
            this.imglIcones.Images.SetKeyName(1, "srh_icon_png.png");
            this.imglIcones.Images.SetKeyName(2, "ssetting_icon_png.png");
            this.imglIcones.Images.SetKeyName(3, "suniv_icon_png.png");
            this.imglIcones.Images.SetKeyName(4, "arrow-rotate-right_white.png");
            this.imglIcones.Images.SetKeyName(5, "arrow-left-white.png");
            this.imglIcones.Images.SetKeyName(6, "menu_bars_white.png");
            this.imglIcones.Images.SetKeyName(7, "sschool_icon_png.png");
            this.imglIcones.Images.SetKeyName(8, "swork_icon_png.png");
            this.imglIcones.Images.SetKeyName(9, "stoken_icon_png.png");
            this.imglIcones.Images.SetKeyName(10, "chrome_png.jpg");
            // 
            // btSERPStartPanel
            // 
            this.btSERPStartPanel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSERPStartPanel.ImageKey = "sw_icon_png.png";
            this.btSERPStartPanel.ImageList = this.imglIcones;
            this.btSERPStartPanel.Location = new System.Drawing.Point(6, 49);
            this.btSERPStartPanel.Name = "btSERPStartPanel";
            this.btSERPStartPanel.Size = new System.Drawing.Size(30, 30);
            this.btSERPStartPanel.TabIndex = 3;
            this.ToolTip1.SetToolTip(this.btSERPStartPanel, "Sílica ERP: Painel Inicial");
            this.btSERPStartPanel.UseVisualStyleBackColor = true;
            this.btSERPStartPanel.Click += new System.EventHandler(this.btSERPStartPanel_Click);
            // 
            // btSRHStartPanel
            // 
            this.btSRHStartPanel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSRHStartPanel.ImageKey = "srh_icon_png.png";
            this.btSRHStartPanel.ImageList = this.imglIcones;
            this.btSRHStartPanel.Location = new System.Drawing.Point(6, 85);
            this.btSRHStartPanel.Name = "btSRHStartPanel";
            this.btSRHStartPanel.Size = new System.Drawing.Size(30, 30);
            this.btSRHStartPanel.TabIndex = 4;
            this.ToolTip1.SetToolTip(this.btSRHStartPanel, "Sílica RH: Entrar");
            this.btSRHStartPanel.UseVisualStyleBackColor = true;
            this.btSRHStartPanel.Click += new System.EventHandler(this.btSRHStartPanel_Click);
            // 
            // btSWorkStartPanel
            // 
            this.btSWorkStartPanel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSWorkStartPanel.ImageKey = "swork_icon_png.png";
            this.btSWorkStartPanel.ImageList = this.imglIcones;
            this.btSWorkStartPanel.Location = new System.Drawing.Point(6, 121);
            this.btSWorkStartPanel.Name = "btSWorkStartPanel";
            this.btSWorkStartPanel.Size = new System.Drawing.Size(30, 30);
            this.btSWorkStartPanel.TabIndex = 6;
            this.ToolTip1.SetToolTip(this.btSWorkStartPanel, "Sílica Work: Entrar");
            this.btSWorkStartPanel.UseVisualStyleBackColor = true;
            this.btSWorkStartPanel.Click += new System.EventHandler(this.btSWorkStartPanel_Click);
            // 
            // btSTokenStartPanel
            // 
            this.btSTokenStartPanel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSTokenStartPanel.ImageKey = "stoken_icon_png.png";
            this.btSTokenStartPanel.ImageList = this.imglIcones;
            this.btSTokenStartPanel.Location = new System.Drawing.Point(6, 157);
            this.btSTokenStartPanel.Name = "btSTokenStartPanel";
            this.btSTokenStartPanel.Size = new System.Drawing.Size(30, 30);
            this.btSTokenStartPanel.TabIndex = 7;
            this.ToolTip1.SetToolTip(this.btSTokenStartPanel, "Sílica Token: Entrar");
            this.btSTokenStartPanel.UseVisualStyleBackColor = true;
            this.btSTokenStartPanel.Click += new System.EventHandler(this.btSTokenStartPanel_Click);
            // 
            // btSSettingStartPanel
            // 
            this.btSSettingStartPanel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSSettingStartPanel.ImageKey = "ssetting_icon_png.png";
            this.btSSettingStartPanel.ImageList = this.imglIcones;
            this.btSSettingStartPanel.Location = new System.Drawing.Point(6, 193);
            this.btSSettingStartPanel.Name = "btSSettingStartPanel";
            this.btSSettingStartPanel.Size = new System.Drawing.Size(30, 30);
            this.btSSettingStartPanel.TabIndex = 8;
            this.ToolTip1.SetToolTip(this.btSSettingStartPanel, "Definições do Sílica");
            this.btSSettingStartPanel.UseVisualStyleBackColor = true;
            this.btSSettingStartPanel.Click += new System.EventHandler(this.btSSettingStartPanel_Click);
            // 
            // btChromeOpen
            // 
            this.btChromeOpen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btChromeOpen.ImageKey = "chrome_png.jpg";
            this.btChromeOpen.ImageList = this.imglIcones;
            this.btChromeOpen.Location = new System.Drawing.Point(6, 229);
            this.btChromeOpen.Name = "btChromeOpen";
            this.btChromeOpen.Size = new System.Drawing.Size(30, 30);
            this.btChromeOpen.TabIndex = 9;
            this.ToolTip1.SetToolTip(this.btChromeOpen, "Abrir Nevegador");
            this.btChromeOpen.UseVisualStyleBackColor = true;
            this.btChromeOpen.Click += new System.EventHandler(this.btChromeOpen_Click);
            // 
            // timerForUrl
            // 
            this.timerForUrl.Enabled = true;
            this.timerForUrl.Interval = 3000;
            // 
            // pbarDownloadProgress
            // 
            this.pbarDownloadProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbarDownloadProgress.Location = new System.Drawing.Point(5, 5);
            this.pbarDownloadProgress.Name = "pbarDownloadProgress";
            this.pbarDownloadProgress.Size = new System.Drawing.Size(190, 10);
            this.pbarDownloadProgress.TabIndex = 4;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // pnlDownloadProgress
            // 
            this.pnlDownloadProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDownloadProgress.Controls.Add(this.pbarDownloadProgress);
            this.pnlDownloadProgress.Location = new System.Drawing.Point(933, 488);
            this.pnlDownloadProgress.Name = "pnlDownloadProgress";
            this.pnlDownloadProgress.Padding = new System.Windows.Forms.Padding(5);
            this.pnlDownloadProgress.Size = new System.Drawing.Size(200, 20);
            this.pnlDownloadProgress.TabIndex = 2;
            this.pnlDownloadProgress.TabStop = true;
            // 
            // timerForNodeServer
            // 
            this.timerForNodeServer.Enabled = true;
            this.timerForNodeServer.Interval = 10800000;
            this.timerForNodeServer.Tick += new System.EventHandler(this.timerForNodeServer_Tick);
            // 
            // formMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(1172, 520);
            this.Controls.Add(this.pnlDownloadProgress);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "formMainForm";
            this.Text = "BRIRIRO Sílica ERP";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.formMainForm_Load);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.pnlDownloadProgress.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btShowDeskSetting;
        private System.Windows.Forms.ImageList imglIcones;
        private System.Windows.Forms.Button btSERPStartPanel;
        private System.Windows.Forms.Button btSRHStartPanel;
        private System.Windows.Forms.Button btSSettingStartPanel;
        internal System.Windows.Forms.ToolTip ToolTip1;
        internal System.Windows.Forms.Timer timerForUrl;
        private System.Windows.Forms.ProgressBar pbarDownloadProgress;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel pnlDownloadProgress;
        private System.Windows.Forms.Button btSWorkStartPanel;
        private System.Windows.Forms.Button btSTokenStartPanel;
        private System.Windows.Forms.Button btChromeOpen;
        private System.Windows.Forms.Timer timerForNodeServer;
    }
}
