using Scan_Utility.Properties;

namespace Scan_Utility
{
    partial class frmFWUpdate
    {
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFWUpdate));
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.lblUpdateMsg = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.pictUpdateBarcode = new System.Windows.Forms.PictureBox();
            this.pictUpdateBarcodeZ8082 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictUpdateBarcode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictUpdateBarcodeZ8082)).BeginInit();
            this.SuspendLayout();
            // 
            // lblUpdateMsg
            // 
            this.lblUpdateMsg.Font = new System.Drawing.Font("Arial", 12F);
            this.lblUpdateMsg.Location = new System.Drawing.Point(12, 187);
            this.lblUpdateMsg.Name = "lblUpdateMsg";
            this.lblUpdateMsg.Size = new System.Drawing.Size(260, 66);
            this.lblUpdateMsg.TabIndex = 1;
            this.lblUpdateMsg.Text = "Please scan this barcode to enter setting start updated.\r\n\r\n" +
    "";
            this.lblUpdateMsg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // pictUpdateBarcode
            // 
            this.pictUpdateBarcode.Image = global::Scan_Utility.Properties.Resources.FwUpdate1;
            this.pictUpdateBarcode.Location = new System.Drawing.Point(69, 31);
            this.pictUpdateBarcode.Name = "pictUpdateBarcode";
            this.pictUpdateBarcode.Size = new System.Drawing.Size(140, 140);
            this.pictUpdateBarcode.TabIndex = 0;
            this.pictUpdateBarcode.TabStop = false;
            // 
            // pictUpdateBarcodeZ8082
            // 
            this.pictUpdateBarcodeZ8082.Image = global::Scan_Utility.Properties.Resources.FwUpdate1;
            this.pictUpdateBarcodeZ8082.Location = new System.Drawing.Point(89, 52);
            this.pictUpdateBarcodeZ8082.Name = "pictUpdateBarcodeZ8082";
            this.pictUpdateBarcodeZ8082.Size = new System.Drawing.Size(100, 100);
            this.pictUpdateBarcodeZ8082.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictUpdateBarcodeZ8082.TabIndex = 2;
            this.pictUpdateBarcodeZ8082.TabStop = false;
            // 
            // frmFWUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.pictUpdateBarcodeZ8082);
            this.Controls.Add(this.lblUpdateMsg);
            this.Controls.Add(this.pictUpdateBarcode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFWUpdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FWUpdate";
            this.Load += new System.EventHandler(this.FWUpdate_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Window_KeyPress);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Key_Down);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictUpdateBarcode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictUpdateBarcodeZ8082)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private System.ComponentModel.IContainer components;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.PictureBox pictUpdateBarcode;
        private System.Windows.Forms.Label lblUpdateMsg;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.PictureBox pictUpdateBarcodeZ8082;
    }
}
