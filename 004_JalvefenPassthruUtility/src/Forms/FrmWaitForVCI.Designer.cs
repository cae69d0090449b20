namespace Jalvefen.Passthru.Utility.Forms {
    partial class FrmWaitForVCI {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWaitForVCI));
            this.imglSignal = new System.Windows.Forms.ImageList(this.components);
            this.lblMessage = new System.Windows.Forms.Label();
            this.tbllypnlMain = new System.Windows.Forms.TableLayoutPanel();
            this.tbllypnlMessage = new System.Windows.Forms.TableLayoutPanel();
            this.tbllypnlIcon = new System.Windows.Forms.TableLayoutPanel();
            this.pbxIcon = new System.Windows.Forms.PictureBox();
            this.tbllypnlMain.SuspendLayout();
            this.tbllypnlMessage.SuspendLayout();
            this.tbllypnlIcon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // imglSignal
            // 
            this.imglSignal.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglSignal.ImageStream")));
            this.imglSignal.TransparentColor = System.Drawing.Color.Transparent;
            this.imglSignal.Images.SetKeyName(0, "WiFi_0.png");
            this.imglSignal.Images.SetKeyName(1, "WiFi_20.png");
            this.imglSignal.Images.SetKeyName(2, "WiFi_40.png");
            this.imglSignal.Images.SetKeyName(3, "WiFi_60.png");
            this.imglSignal.Images.SetKeyName(4, "WiFi_100.png");
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.ForeColor = System.Drawing.Color.Black;
            this.lblMessage.Location = new System.Drawing.Point(137, 0);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(520, 93);
            this.lblMessage.TabIndex = 84;
            this.lblMessage.Text = "--";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbllypnlMain
            // 
            this.tbllypnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbllypnlMain.BackColor = System.Drawing.Color.Transparent;
            this.tbllypnlMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tbllypnlMain.ColumnCount = 1;
            this.tbllypnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbllypnlMain.Controls.Add(this.tbllypnlMessage, 0, 2);
            this.tbllypnlMain.Controls.Add(this.tbllypnlIcon, 0, 1);
            this.tbllypnlMain.Location = new System.Drawing.Point(0, 0);
            this.tbllypnlMain.Name = "tbllypnlMain";
            this.tbllypnlMain.RowCount = 4;
            this.tbllypnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tbllypnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tbllypnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tbllypnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tbllypnlMain.Size = new System.Drawing.Size(800, 600);
            this.tbllypnlMain.TabIndex = 90;
            // 
            // tbllypnlMessage
            // 
            this.tbllypnlMessage.ColumnCount = 3;
            this.tbllypnlMessage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbllypnlMessage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tbllypnlMessage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbllypnlMessage.Controls.Add(this.lblMessage, 1, 0);
            this.tbllypnlMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbllypnlMessage.Location = new System.Drawing.Point(3, 279);
            this.tbllypnlMessage.Name = "tbllypnlMessage";
            this.tbllypnlMessage.RowCount = 1;
            this.tbllypnlMessage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbllypnlMessage.Size = new System.Drawing.Size(794, 93);
            this.tbllypnlMessage.TabIndex = 91;
            // 
            // tbllypnlIcon
            // 
            this.tbllypnlIcon.ColumnCount = 3;
            this.tbllypnlIcon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbllypnlIcon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tbllypnlIcon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbllypnlIcon.Controls.Add(this.pbxIcon, 1, 0);
            this.tbllypnlIcon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbllypnlIcon.Location = new System.Drawing.Point(3, 153);
            this.tbllypnlIcon.Name = "tbllypnlIcon";
            this.tbllypnlIcon.RowCount = 1;
            this.tbllypnlIcon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tbllypnlIcon.Size = new System.Drawing.Size(794, 120);
            this.tbllypnlIcon.TabIndex = 91;
            // 
            // pbxIcon
            // 
            this.pbxIcon.Image = global::Jalvefen.Passthru.Utility.Properties.Resources.warning_yellow_96;
            this.pbxIcon.Location = new System.Drawing.Point(337, 0);
            this.pbxIcon.Margin = new System.Windows.Forms.Padding(0);
            this.pbxIcon.Name = "pbxIcon";
            this.pbxIcon.Size = new System.Drawing.Size(120, 120);
            this.pbxIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbxIcon.TabIndex = 0;
            this.pbxIcon.TabStop = false;
            // 
            // FrmWaitForVCI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.ControlBox = false;
            this.Controls.Add(this.tbllypnlMain);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmWaitForVCI";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FrmProfiles";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmWaitForVCI_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmWaitForVCI_FormClosed);
            this.Load += new System.EventHandler(this.FrmWaitForVCI_Load);
            this.VisibleChanged += new System.EventHandler(this.FrmWaitForVCI_VisibleChanged);
            this.tbllypnlMain.ResumeLayout(false);
            this.tbllypnlMessage.ResumeLayout(false);
            this.tbllypnlIcon.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxIcon)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.ImageList imglSignal;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.TableLayoutPanel tbllypnlMain;
        private System.Windows.Forms.TableLayoutPanel tbllypnlMessage;
        private System.Windows.Forms.TableLayoutPanel tbllypnlIcon;
        private System.Windows.Forms.PictureBox pbxIcon;
    }
}
