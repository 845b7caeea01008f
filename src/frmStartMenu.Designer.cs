namespace Scan_Utility
{
    partial class frmStartMenu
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStartMenu));
            this.lblStep = new System.Windows.Forms.Label();
            this.spt1 = new System.IO.Ports.SerialPort(this.components);
            this.picConnectBarcode = new System.Windows.Forms.PictureBox();
            this.lblSkip = new System.Windows.Forms.Label();
            this.pgbConnectStatus = new System.Windows.Forms.ProgressBar();
            this.lblConnectStatus = new System.Windows.Forms.Label();
            this.lblUserMsg = new System.Windows.Forms.Label();
            this.cmbConnectMode = new System.Windows.Forms.ComboBox();
            this.lblConnectMode = new System.Windows.Forms.Label();
            this.lblModelType = new System.Windows.Forms.Label();
            this.cmbCOM = new System.Windows.Forms.ComboBox();
            this.btnConnect = new System.Windows.Forms.Button();
            this.picConnectBarcodeZ8082 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picConnectBarcode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picConnectBarcodeZ8082)).BeginInit();
            this.SuspendLayout();
            // 
            // lblStep
            // 
            this.lblStep.BackColor = System.Drawing.Color.Transparent;
            this.lblStep.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStep.Location = new System.Drawing.Point(30, 22);
            this.lblStep.Name = "lblStep";
            this.lblStep.Size = new System.Drawing.Size(479, 50);
            this.lblStep.TabIndex = 0;
            this.lblStep.Text = "Step 1. Please connect your device with a USB cable to get started.\r\nStep 2. Please scan this barcode to enter setting mode.";
            // 
            // picConnectBarcode
            // 
            this.picConnectBarcode.BackColor = System.Drawing.SystemColors.Control;
            this.picConnectBarcode.BackgroundImage = global::Scan_Utility.Properties.Resources.SendConfig;
            this.picConnectBarcode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picConnectBarcode.Location = new System.Drawing.Point(198, 90);
            this.picConnectBarcode.Name = "picConnectBarcode";
            this.picConnectBarcode.Size = new System.Drawing.Size(144, 144);
            this.picConnectBarcode.TabIndex = 1;
            this.picConnectBarcode.TabStop = false;
            // 
            // lblSkip
            // 
            this.lblSkip.BackColor = System.Drawing.Color.Transparent;
            this.lblSkip.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSkip.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblSkip.Location = new System.Drawing.Point(211, 326);
            this.lblSkip.Name = "lblSkip";
            this.lblSkip.Size = new System.Drawing.Size(298, 21);
            this.lblSkip.TabIndex = 0;
            this.lblSkip.Text = "Click here to skip this step.(Offline mode)";
            this.lblSkip.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSkip.MouseLeave += new System.EventHandler(this.lblSkip_mouse_leave);
            this.lblSkip.Click += new System.EventHandler(this.lblSkip_Click);
            this.lblSkip.MouseHover += new System.EventHandler(this.lblSkip_mouse_hover);
            // 
            // pgbConnectStatus
            // 
            this.pgbConnectStatus.Location = new System.Drawing.Point(145, 248);
            this.pgbConnectStatus.Name = "pgbConnectStatus";
            this.pgbConnectStatus.Size = new System.Drawing.Size(260, 23);
            this.pgbConnectStatus.Step = 50;
            this.pgbConnectStatus.TabIndex = 3;
            // 
            // lblConnectStatus
            // 
            this.lblConnectStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblConnectStatus.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConnectStatus.Location = new System.Drawing.Point(145, 274);
            this.lblConnectStatus.Name = "lblConnectStatus";
            this.lblConnectStatus.Size = new System.Drawing.Size(260, 26);
            this.lblConnectStatus.TabIndex = 0;
            this.lblConnectStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUserMsg
            // 
            this.lblUserMsg.BackColor = System.Drawing.Color.Transparent;
            this.lblUserMsg.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUserMsg.Location = new System.Drawing.Point(33, 300);
            this.lblUserMsg.Name = "lblUserMsg";
            this.lblUserMsg.Size = new System.Drawing.Size(476, 26);
            this.lblUserMsg.TabIndex = 0;
            this.lblUserMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbConnectMode
            // 
            this.cmbConnectMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConnectMode.Font = new System.Drawing.Font("Arial", 12F);
            this.cmbConnectMode.FormattingEnabled = true;
            this.cmbConnectMode.Location = new System.Drawing.Point(198, 58);
            this.cmbConnectMode.Name = "cmbConnectMode";
            this.cmbConnectMode.Size = new System.Drawing.Size(144, 26);
            this.cmbConnectMode.TabIndex = 9;
            this.cmbConnectMode.SelectedIndexChanged += new System.EventHandler(this.cmbConnectMode_SelectedIndexChanged);
            // 
            // lblConnectMode
            // 
            this.lblConnectMode.AutoSize = true;
            this.lblConnectMode.BackColor = System.Drawing.Color.Transparent;
            this.lblConnectMode.Font = new System.Drawing.Font("Arial", 12F);
            this.lblConnectMode.Location = new System.Drawing.Point(78, 61);
            this.lblConnectMode.Name = "lblConnectMode";
            this.lblConnectMode.Size = new System.Drawing.Size(114, 18);
            this.lblConnectMode.TabIndex = 10;
            this.lblConnectMode.Text = "Connect Mode:";
            // 
            // lblModelType
            // 
            this.lblModelType.BackColor = System.Drawing.Color.Transparent;
            this.lblModelType.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModelType.ForeColor = System.Drawing.Color.Green;
            this.lblModelType.Location = new System.Drawing.Point(30, 326);
            this.lblModelType.Name = "lblModelType";
            this.lblModelType.Size = new System.Drawing.Size(180, 21);
            this.lblModelType.TabIndex = 0;
            this.lblModelType.Text = "Choose model type.";
            this.lblModelType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblModelType.MouseLeave += new System.EventHandler(this.lblModelType_MouseLeave);
            this.lblModelType.Click += new System.EventHandler(this.lblModelType_Click);
            this.lblModelType.MouseHover += new System.EventHandler(this.lblModelType_MouseHover);
            // 
            // cmbCOM
            // 
            this.cmbCOM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCOM.Font = new System.Drawing.Font("Arial", 12F);
            this.cmbCOM.FormattingEnabled = true;
            this.cmbCOM.Location = new System.Drawing.Point(348, 58);
            this.cmbCOM.Name = "cmbCOM";
            this.cmbCOM.Size = new System.Drawing.Size(144, 26);
            this.cmbCOM.TabIndex = 9;
            this.cmbCOM.Visible = false;
            // 
            // btnConnect
            // 
            this.btnConnect.BackColor = System.Drawing.Color.FloralWhite;
            this.btnConnect.Font = new System.Drawing.Font("Arial", 12F);
            this.btnConnect.Location = new System.Drawing.Point(198, 128);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(144, 73);
            this.btnConnect.TabIndex = 11;
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = false;
            this.btnConnect.Visible = false;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // picConnectBarcodeZ8082
            // 
            this.picConnectBarcodeZ8082.BackColor = System.Drawing.SystemColors.Control;
            this.picConnectBarcodeZ8082.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picConnectBarcodeZ8082.Image = global::Scan_Utility.Properties.Resources.SendConfig;
            this.picConnectBarcodeZ8082.Location = new System.Drawing.Point(219, 113);
            this.picConnectBarcodeZ8082.Name = "picConnectBarcodeZ8082";
            this.picConnectBarcodeZ8082.Size = new System.Drawing.Size(100, 100);
            this.picConnectBarcodeZ8082.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picConnectBarcodeZ8082.TabIndex = 12;
            this.picConnectBarcodeZ8082.TabStop = false;
            // 
            // frmStartMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackgroundImage = global::Scan_Utility.Properties.Resources.backgroundImage2;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(544, 367);
            this.Controls.Add(this.picConnectBarcodeZ8082);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.lblConnectMode);
            this.Controls.Add(this.cmbCOM);
            this.Controls.Add(this.cmbConnectMode);
            this.Controls.Add(this.pgbConnectStatus);
            this.Controls.Add(this.picConnectBarcode);
            this.Controls.Add(this.lblModelType);
            this.Controls.Add(this.lblSkip);
            this.Controls.Add(this.lblUserMsg);
            this.Controls.Add(this.lblConnectStatus);
            this.Controls.Add(this.lblStep);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "frmStartMenu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EZ Utility";
            this.Load += new System.EventHandler(this.frmStartMenu_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picConnectBarcode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picConnectBarcodeZ8082)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblStep;
        private System.IO.Ports.SerialPort spt1;
        public System.Windows.Forms.PictureBox picConnectBarcode;
        private System.Windows.Forms.Label lblSkip;
        private System.Windows.Forms.ProgressBar pgbConnectStatus;
        private System.Windows.Forms.Label lblConnectStatus;
        private System.Windows.Forms.Label lblUserMsg;
        private System.Windows.Forms.ComboBox cmbConnectMode;
        private System.Windows.Forms.Label lblConnectMode;
        private System.Windows.Forms.Label lblModelType;
        private System.Windows.Forms.ComboBox cmbCOM;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.PictureBox picConnectBarcodeZ8082;
    }
}
