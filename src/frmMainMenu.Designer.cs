namespace Scan_Utility
{
    partial class frmMainMenu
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
            this.mnsMain = new System.Windows.Forms.MenuStrip();
            this.mnItmFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnItmOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnItmSave = new System.Windows.Forms.ToolStripMenuItem();
            this.mnItmExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnItmTools = new System.Windows.Forms.ToolStripMenuItem();
            this.mnItmFWUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.mnItmShowImg = new System.Windows.Forms.ToolStripMenuItem();
            this.lblConnect = new System.Windows.Forms.Label();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabSettings = new System.Windows.Forms.TabPage();
            this.pgdConfig = new System.Windows.Forms.PropertyGrid();
            this.tabShowImage = new System.Windows.Forms.TabPage();
            this.cmbComPort = new System.Windows.Forms.ComboBox();
            this.btnOpenClose = new System.Windows.Forms.Button();
            this.txtCommand = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.txtReceive = new System.Windows.Forms.TextBox();
            this.dlgOpenConfig = new System.Windows.Forms.OpenFileDialog();
            this.dlgSaveConfig = new System.Windows.Forms.SaveFileDialog();
            this.dlgOpenFirmware = new System.Windows.Forms.OpenFileDialog();
            this.mnsMain.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tabSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnsMain
            // 
            this.mnsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnItmFile,
            this.mnItmTools});
            this.mnsMain.Location = new System.Drawing.Point(0, 0);
            this.mnsMain.Name = "mnsMain";
            this.mnsMain.Size = new System.Drawing.Size(624, 24);
            this.mnsMain.TabIndex = 0;
            // 
            // mnItmFile
            // 
            this.mnItmFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnItmOpen,
            this.mnItmSave,
            this.mnItmExit});
            this.mnItmFile.Name = "mnItmFile";
            this.mnItmFile.Text = "File";
            // 
            // mnItmOpen
            // 
            this.mnItmOpen.Name = "mnItmOpen";
            this.mnItmOpen.Text = "Open Config File...";
            this.mnItmOpen.Click += new System.EventHandler(this.mnItmOpen_Click);
            // 
            // mnItmSave
            // 
            this.mnItmSave.Name = "mnItmSave";
            this.mnItmSave.Text = "Save Config File...";
            this.mnItmSave.Click += new System.EventHandler(this.mnItmSave_Click);
            // 
            // mnItmExit
            // 
            this.mnItmExit.Name = "mnItmExit";
            this.mnItmExit.Text = "Exit";
            this.mnItmExit.Click += new System.EventHandler(this.mnItmExit_Click);
            // 
            // mnItmTools
            // 
            this.mnItmTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnItmFWUpdate,
            this.mnItmShowImg});
            this.mnItmTools.Name = "mnItmTools";
            this.mnItmTools.Text = "Tools";
            // 
            // mnItmFWUpdate
            // 
            this.mnItmFWUpdate.Name = "mnItmFWUpdate";
            this.mnItmFWUpdate.Text = "Firmware Update...";
            this.mnItmFWUpdate.Click += new System.EventHandler(this.mnItmFWUpdate_Click);
            // 
            // mnItmShowImg
            // 
            this.mnItmShowImg.Name = "mnItmShowImg";
            this.mnItmShowImg.Text = "Show Image";
            this.mnItmShowImg.Click += new System.EventHandler(this.mnItmShowImg_Click);
            // 
            // lblConnect
            // 
            this.lblConnect.Font = new System.Drawing.Font("Arial", 10F);
            this.lblConnect.Location = new System.Drawing.Point(12, 30);
            this.lblConnect.Name = "lblConnect";
            this.lblConnect.Size = new System.Drawing.Size(600, 22);
            this.lblConnect.TabIndex = 1;
            this.lblConnect.Text = "Offline";
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabSettings);
            this.tabMain.Controls.Add(this.tabShowImage);
            this.tabMain.Location = new System.Drawing.Point(12, 56);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(600, 300);
            this.tabMain.TabIndex = 2;
            // 
            // tabSettings
            // 
            this.tabSettings.Controls.Add(this.pgdConfig);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.Text = "Settings";
            // 
            // pgdConfig
            // 
            this.pgdConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgdConfig.Name = "pgdConfig";
            this.pgdConfig.TabIndex = 0;
            // 
            // tabShowImage
            // 
            this.tabShowImage.Name = "tabShowImage";
            this.tabShowImage.Text = "Show Image";
            // 
            // cmbComPort
            // 
            this.cmbComPort.Location = new System.Drawing.Point(12, 366);
            this.cmbComPort.Name = "cmbComPort";
            this.cmbComPort.Size = new System.Drawing.Size(160, 21);
            this.cmbComPort.TabIndex = 3;
            // 
            // btnOpenClose
            // 
            this.btnOpenClose.Location = new System.Drawing.Point(180, 365);
            this.btnOpenClose.Name = "btnOpenClose";
            this.btnOpenClose.Size = new System.Drawing.Size(75, 23);
            this.btnOpenClose.TabIndex = 4;
            this.btnOpenClose.Text = "Open";
            this.btnOpenClose.Click += new System.EventHandler(this.btnOpenClose_Click);
            // 
            // txtCommand
            // 
            this.txtCommand.Location = new System.Drawing.Point(263, 366);
            this.txtCommand.Name = "txtCommand";
            this.txtCommand.Size = new System.Drawing.Size(268, 20);
            this.txtCommand.TabIndex = 5;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(537, 365);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 23);
            this.btnSend.TabIndex = 6;
            this.btnSend.Text = "Send";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // txtReceive
            // 
            this.txtReceive.Location = new System.Drawing.Point(12, 396);
            this.txtReceive.Multiline = true;
            this.txtReceive.Name = "txtReceive";
            this.txtReceive.ReadOnly = true;
            this.txtReceive.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtReceive.Size = new System.Drawing.Size(600, 80);
            this.txtReceive.TabIndex = 7;
            // 
            // dlgOpenConfig, dlgSaveConfig, dlgOpenFirmware
            // 
            this.dlgOpenConfig.Filter = "Config files (*.cfg)|*.cfg|All files (*.*)|*.*";
            this.dlgSaveConfig.Filter = "Config files (*.cfg)|*.cfg|All files (*.*)|*.*";
            this.dlgOpenFirmware.Filter = "Firmware files (*.fw;*.bin)|*.fw;*.bin|All files (*.*)|*.*";
            // 
            // frmMainMenu
            // 
            this.ClientSize = new System.Drawing.Size(624, 488);
            this.Controls.Add(this.txtReceive);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.txtCommand);
            this.Controls.Add(this.btnOpenClose);
            this.Controls.Add(this.cmbComPort);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.lblConnect);
            this.Controls.Add(this.mnsMain);
            this.MainMenuStrip = this.mnsMain;
            this.Name = "frmMainMenu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Scan Utility";
            this.Shown += new System.EventHandler(this.frmMainMenu_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMainMenu_FormClosed);
            this.mnsMain.ResumeLayout(false);
            this.mnsMain.PerformLayout();
            this.tabMain.ResumeLayout(false);
            this.tabSettings.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip mnsMain;
        private System.Windows.Forms.ToolStripMenuItem mnItmFile;
        private System.Windows.Forms.ToolStripMenuItem mnItmOpen;
        private System.Windows.Forms.ToolStripMenuItem mnItmSave;
        private System.Windows.Forms.ToolStripMenuItem mnItmExit;
        private System.Windows.Forms.ToolStripMenuItem mnItmTools;
        private System.Windows.Forms.ToolStripMenuItem mnItmFWUpdate;
        public System.Windows.Forms.ToolStripMenuItem mnItmShowImg;
        private System.Windows.Forms.Label lblConnect;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabSettings;
        private System.Windows.Forms.PropertyGrid pgdConfig;
        public System.Windows.Forms.TabPage tabShowImage;
        public System.Windows.Forms.ComboBox cmbComPort;
        public System.Windows.Forms.Button btnOpenClose;
        private System.Windows.Forms.TextBox txtCommand;
        public System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.TextBox txtReceive;
        private System.Windows.Forms.OpenFileDialog dlgOpenConfig;
        private System.Windows.Forms.SaveFileDialog dlgSaveConfig;
        private System.Windows.Forms.OpenFileDialog dlgOpenFirmware;
    }
}
