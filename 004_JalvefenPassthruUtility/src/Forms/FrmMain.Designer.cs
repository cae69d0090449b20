namespace Jalvefen.Passthru.Utility.Forms
{
   partial class FrmMain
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

      #region Windows Form Designer generated code
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
         this.stsInfo = new System.Windows.Forms.StatusStrip();
         this.tslStatus = new System.Windows.Forms.ToolStripStatusLabel();
         this.tsprbUpdate = new System.Windows.Forms.ToolStripProgressBar();
         this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
         this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
         this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.pnlMenu = new System.Windows.Forms.Panel();
         this.lblSetupVersion = new System.Windows.Forms.Label();
         this.btnSettings = new System.Windows.Forms.Button();
         this.btnDLLInformation = new System.Windows.Forms.Button();
         this.btnVCIInfo = new System.Windows.Forms.Button();
         this.stsInfo.SuspendLayout();
         this.mainMenuStrip.SuspendLayout();
         this.pnlMenu.SuspendLayout();
         this.SuspendLayout();
         // 
         // stsInfo
         // 
         this.stsInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslStatus,
            this.tsprbUpdate});
         this.stsInfo.Location = new System.Drawing.Point(0, 539);
         this.stsInfo.Name = "stsInfo";
         this.stsInfo.Size = new System.Drawing.Size(884, 22);
         this.stsInfo.TabIndex = 38;
         this.stsInfo.Text = "stsInfo";
         // 
         // tslStatus
         // 
         this.tslStatus.Name = "tslStatus";
         this.tslStatus.Size = new System.Drawing.Size(767, 17);
         this.tslStatus.Spring = true;
         this.tslStatus.Text = "--";
         this.tslStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // tsprbUpdate
         // 
         this.tsprbUpdate.Name = "tsprbUpdate";
         this.tsprbUpdate.Size = new System.Drawing.Size(100, 16);
         // 
         // mainMenuStrip
         // 
         this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.languageToolStripMenuItem,
            this.helpToolStripMenuItem});
         this.mainMenuStrip.Location = new System.Drawing.Point(0, 0);
         this.mainMenuStrip.Name = "mainMenuStrip";
         this.mainMenuStrip.Size = new System.Drawing.Size(884, 24);
         this.mainMenuStrip.TabIndex = 41;
         this.mainMenuStrip.Text = "--";
         // 
         // fileToolStripMenuItem
         // 
         this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
         this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
         this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
         this.fileToolStripMenuItem.Text = "File";
         // 
         // newToolStripMenuItem
         // 
         this.newToolStripMenuItem.Name = "newToolStripMenuItem";
         this.newToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N;
         this.newToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
         this.newToolStripMenuItem.Text = "&New";
         this.newToolStripMenuItem.Visible = false;
         this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
         // 
         // toolStripSeparator1
         // 
         this.toolStripSeparator1.Name = "toolStripSeparator1";
         this.toolStripSeparator1.Size = new System.Drawing.Size(138, 6);
         // 
         // exitToolStripMenuItem
         // 
         this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
         this.exitToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E;
         this.exitToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
         this.exitToolStripMenuItem.Text = "&Exit";
         this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
         // 
         // languageToolStripMenuItem
         // 
         this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
         this.languageToolStripMenuItem.Size = new System.Drawing.Size(71, 20);
         this.languageToolStripMenuItem.Text = "Language";
         // 
         // helpToolStripMenuItem
         // 
         this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
         this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
         this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
         this.helpToolStripMenuItem.Text = "Help";
         // 
         // aboutToolStripMenuItem
         // 
         this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
         this.aboutToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
         this.aboutToolStripMenuItem.Text = "About";
         this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
         // 
         // pnlMenu
         // 
         this.pnlMenu.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
         this.pnlMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
         this.pnlMenu.Controls.Add(this.lblSetupVersion);
         this.pnlMenu.Controls.Add(this.btnSettings);
         this.pnlMenu.Controls.Add(this.btnDLLInformation);
         this.pnlMenu.Controls.Add(this.btnVCIInfo);
         this.pnlMenu.Dock = System.Windows.Forms.DockStyle.Left;
         this.pnlMenu.Enabled = false;
         this.pnlMenu.Location = new System.Drawing.Point(0, 24);
         this.pnlMenu.Name = "pnlMenu";
         this.pnlMenu.Size = new System.Drawing.Size(188, 515);
         this.pnlMenu.TabIndex = 43;
         // 
         // lblSetupVersion
         // 
         this.lblSetupVersion.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
         this.lblSetupVersion.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblSetupVersion.ForeColor = System.Drawing.Color.White;
         this.lblSetupVersion.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
         this.lblSetupVersion.Location = new System.Drawing.Point(0, 495);
         this.lblSetupVersion.Margin = new System.Windows.Forms.Padding(0);
         this.lblSetupVersion.Name = "lblSetupVersion";
         this.lblSetupVersion.Padding = new System.Windows.Forms.Padding(5, 0, 0, 5);
         this.lblSetupVersion.Size = new System.Drawing.Size(188, 20);
         this.lblSetupVersion.TabIndex = 5;
         this.lblSetupVersion.TextAlign = System.Drawing.ContentAlignment.BottomRight;
         // 
         // btnSettings
         // 
         this.btnSettings.AutoEllipsis = true;
         this.btnSettings.BackColor = System.Drawing.Color.FromArgb(0, 120, 215);
         this.btnSettings.FlatAppearance.BorderSize = 0;
         this.btnSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.btnSettings.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.btnSettings.ForeColor = System.Drawing.Color.White;
         this.btnSettings.Image = global::Jalvefen.Passthru.Utility.Properties.Resources.settings_white_48;
         this.btnSettings.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
         this.btnSettings.Location = new System.Drawing.Point(14, 340);
         this.btnSettings.Name = "btnSettings";
         this.btnSettings.Size = new System.Drawing.Size(160, 120);
         this.btnSettings.TabIndex = 4;
         this.btnSettings.Text = "--";
         this.btnSettings.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
         this.btnSettings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.btnSettings.UseCompatibleTextRendering = true;
         this.btnSettings.UseVisualStyleBackColor = false;
         this.btnSettings.EnabledChanged += new System.EventHandler(this.btnVCIInfo_EnabledChanged);
         this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
         // 
         // btnDLLInformation
         // 
         this.btnDLLInformation.AutoEllipsis = true;
         this.btnDLLInformation.BackColor = System.Drawing.Color.FromArgb(0, 120, 215);
         this.btnDLLInformation.FlatAppearance.BorderSize = 0;
         this.btnDLLInformation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.btnDLLInformation.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.btnDLLInformation.ForeColor = System.Drawing.Color.White;
         this.btnDLLInformation.Image = global::Jalvefen.Passthru.Utility.Properties.Resources.info_white_48;
         this.btnDLLInformation.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
         this.btnDLLInformation.Location = new System.Drawing.Point(14, 180);
         this.btnDLLInformation.Name = "btnDLLInformation";
         this.btnDLLInformation.Size = new System.Drawing.Size(160, 120);
         this.btnDLLInformation.TabIndex = 3;
         this.btnDLLInformation.Text = "--";
         this.btnDLLInformation.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
         this.btnDLLInformation.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.btnDLLInformation.UseCompatibleTextRendering = true;
         this.btnDLLInformation.UseVisualStyleBackColor = false;
         this.btnDLLInformation.EnabledChanged += new System.EventHandler(this.btnVCIInfo_EnabledChanged);
         this.btnDLLInformation.Click += new System.EventHandler(this.btnDLLInformation_Click);
         // 
         // btnVCIInfo
         // 
         this.btnVCIInfo.AutoEllipsis = true;
         this.btnVCIInfo.BackColor = System.Drawing.Color.FromArgb(0, 120, 215);
         this.btnVCIInfo.FlatAppearance.BorderSize = 0;
         this.btnVCIInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.btnVCIInfo.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.btnVCIInfo.ForeColor = System.Drawing.Color.White;
         this.btnVCIInfo.Image = global::Jalvefen.Passthru.Utility.Properties.Resources.usb_white_48;
         this.btnVCIInfo.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
         this.btnVCIInfo.Location = new System.Drawing.Point(14, 20);
         this.btnVCIInfo.Name = "btnVCIInfo";
         this.btnVCIInfo.Size = new System.Drawing.Size(160, 120);
         this.btnVCIInfo.TabIndex = 2;
         this.btnVCIInfo.Text = "--";
         this.btnVCIInfo.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
         this.btnVCIInfo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.btnVCIInfo.UseCompatibleTextRendering = true;
         this.btnVCIInfo.UseVisualStyleBackColor = false;
         this.btnVCIInfo.EnabledChanged += new System.EventHandler(this.btnVCIInfo_EnabledChanged);
         this.btnVCIInfo.Click += new System.EventHandler(this.btnVCIInfo_Click);
         // 
         // FrmMain
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.BackColor = System.Drawing.Color.White;
         this.ClientSize = new System.Drawing.Size(884, 561);
         this.Controls.Add(this.pnlMenu);
         this.Controls.Add(this.mainMenuStrip);
         this.Controls.Add(this.stsInfo);
         this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.IsMdiContainer = true;
         this.MinimumSize = new System.Drawing.Size(900, 600);
         this.Name = "FrmMain";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         this.Text = "FrmMain";
         this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
         this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
         this.Load += new System.EventHandler(this.FrmMain_Load);
         this.stsInfo.ResumeLayout(false);
         this.stsInfo.PerformLayout();
         this.mainMenuStrip.ResumeLayout(false);
         this.mainMenuStrip.PerformLayout();
         this.pnlMenu.ResumeLayout(false);
         this.ResumeLayout(false);
         this.PerformLayout();
      }
      #endregion

      private System.Windows.Forms.StatusStrip stsInfo;
      private System.Windows.Forms.ToolStripStatusLabel tslStatus;
      private System.Windows.Forms.MenuStrip mainMenuStrip;
      private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
      private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
      private System.Windows.Forms.Panel pnlMenu;
      private System.Windows.Forms.Button btnSettings;
      private System.Windows.Forms.Button btnDLLInformation;
      private System.Windows.Forms.Button btnVCIInfo;
      private System.Windows.Forms.ToolStripProgressBar tsprbUpdate;
      private System.Windows.Forms.Label lblSetupVersion;
      private System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem;
   }
}
