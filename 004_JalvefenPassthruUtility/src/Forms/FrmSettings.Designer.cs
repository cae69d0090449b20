namespace Jalvefen.Passthru.Utility.Forms
{
  partial class FrmSettings
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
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
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSettings));
      this.imglSignal = new System.Windows.Forms.ImageList(this.components);
      this.lblDescription = new System.Windows.Forms.Label();
      this.lblBetaTester = new System.Windows.Forms.Label();
      this.tbllypnlMain = new System.Windows.Forms.TableLayoutPanel();
      this.llblCheckForUpdates = new System.Windows.Forms.LinkLabel();
      this.chkBetaTester = new System.Windows.Forms.CheckBox();
      this.lblBetaTesterDescription = new System.Windows.Forms.Label();
      this.lblUpdates = new System.Windows.Forms.Label();
      this.tbllypnlMain.SuspendLayout();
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
      // lblDescription
      // 
      this.lblDescription.AutoSize = true;
      this.lblDescription.Font = new System.Drawing.Font("Segoe UI", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblDescription.ForeColor = System.Drawing.Color.FromArgb(100, 100, 100);
      this.lblDescription.Location = new System.Drawing.Point(10, 10);
      this.lblDescription.Margin = new System.Windows.Forms.Padding(10);
      this.lblDescription.Name = "lblDescription";
      this.lblDescription.Size = new System.Drawing.Size(181, 40);
      this.lblDescription.TabIndex = 39;
      this.lblDescription.Text = "Impostazioni";
      // 
      // lblBetaTester
      // 
      this.lblBetaTester.AutoSize = true;
      this.lblBetaTester.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblBetaTester.ForeColor = System.Drawing.Color.FromArgb(45, 85, 155);
      this.lblBetaTester.Location = new System.Drawing.Point(20, 80);
      this.lblBetaTester.Margin = new System.Windows.Forms.Padding(20, 20, 10, 0);
      this.lblBetaTester.Name = "lblBetaTester";
      this.lblBetaTester.Size = new System.Drawing.Size(114, 30);
      this.lblBetaTester.TabIndex = 82;
      this.lblBetaTester.Text = "Beta Tester";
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
      this.tbllypnlMain.Controls.Add(this.llblCheckForUpdates, 0, 5);
      this.tbllypnlMain.Controls.Add(this.lblDescription, 0, 0);
      this.tbllypnlMain.Controls.Add(this.lblBetaTester, 0, 1);
      this.tbllypnlMain.Controls.Add(this.chkBetaTester, 0, 2);
      this.tbllypnlMain.Controls.Add(this.lblBetaTesterDescription, 0, 3);
      this.tbllypnlMain.Controls.Add(this.lblUpdates, 0, 4);
      this.tbllypnlMain.Location = new System.Drawing.Point(0, 0);
      this.tbllypnlMain.Name = "tbllypnlMain";
      this.tbllypnlMain.RowCount = 6;
      this.tbllypnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
      this.tbllypnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
      this.tbllypnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.tbllypnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tbllypnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
      this.tbllypnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.tbllypnlMain.Size = new System.Drawing.Size(800, 600);
      this.tbllypnlMain.TabIndex = 89;
      // 
      // llblCheckForUpdates
      // 
      this.llblCheckForUpdates.ActiveLinkColor = System.Drawing.Color.FromArgb(51, 153, 255);
      this.llblCheckForUpdates.AutoSize = true;
      this.llblCheckForUpdates.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
      this.llblCheckForUpdates.LinkColor = System.Drawing.Color.FromArgb(0, 102, 204);
      this.llblCheckForUpdates.Location = new System.Drawing.Point(35, 233);
      this.llblCheckForUpdates.Margin = new System.Windows.Forms.Padding(35, 3, 10, 0);
      this.llblCheckForUpdates.Name = "llblCheckForUpdates";
      this.llblCheckForUpdates.Size = new System.Drawing.Size(18, 17);
      this.llblCheckForUpdates.TabIndex = 94;
      this.llblCheckForUpdates.TabStop = true;
      this.llblCheckForUpdates.Text = "--";
      this.llblCheckForUpdates.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblCheckForUpdates_LinkClicked);
      // 
      // chkBetaTester
      // 
      this.chkBetaTester.AutoSize = true;
      this.chkBetaTester.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.chkBetaTester.Location = new System.Drawing.Point(30, 125);
      this.chkBetaTester.Margin = new System.Windows.Forms.Padding(30, 5, 10, 0);
      this.chkBetaTester.Name = "chkBetaTester";
      this.chkBetaTester.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
      this.chkBetaTester.Size = new System.Drawing.Size(156, 25);
      this.chkBetaTester.TabIndex = 91;
      this.chkBetaTester.Text = "Abilita Beta Tester";
      this.chkBetaTester.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.chkBetaTester.UseVisualStyleBackColor = true;
      // 
      // lblBetaTesterDescription
      // 
      this.lblBetaTesterDescription.AutoSize = true;
      this.lblBetaTesterDescription.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblBetaTesterDescription.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
      this.lblBetaTesterDescription.Location = new System.Drawing.Point(35, 153);
      this.lblBetaTesterDescription.Margin = new System.Windows.Forms.Padding(35, 3, 10, 0);
      this.lblBetaTesterDescription.Name = "lblBetaTesterDescription";
      this.lblBetaTesterDescription.Size = new System.Drawing.Size(17, 17);
      this.lblBetaTesterDescription.TabIndex = 92;
      this.lblBetaTesterDescription.Text = "...";
      // 
      // lblUpdates
      // 
      this.lblUpdates.AutoSize = true;
      this.lblUpdates.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblUpdates.ForeColor = System.Drawing.Color.FromArgb(45, 85, 155);
      this.lblUpdates.Location = new System.Drawing.Point(20, 190);
      this.lblUpdates.Margin = new System.Windows.Forms.Padding(20, 20, 10, 0);
      this.lblUpdates.Name = "lblUpdates";
      this.lblUpdates.Size = new System.Drawing.Size(151, 30);
      this.lblUpdates.TabIndex = 93;
      this.lblUpdates.Text = "Aggiornamenti";
      // 
      // FrmSettings
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoScroll = true;
      this.BackColor = System.Drawing.Color.White;
      this.ClientSize = new System.Drawing.Size(800, 600);
      this.ControlBox = false;
      this.Controls.Add(this.tbllypnlMain);
      this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FrmSettings";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "--";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSettings_FormClosing);
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmSettings_FormClosed);
      this.Load += new System.EventHandler(this.FrmSettings_Load);
      this.VisibleChanged += new System.EventHandler(this.FrmSettings_VisibleChanged);
      this.tbllypnlMain.ResumeLayout(false);
      this.tbllypnlMain.PerformLayout();
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.ImageList imglSignal;
    private System.Windows.Forms.Label lblDescription;
    private System.Windows.Forms.Label lblBetaTester;
    private System.Windows.Forms.TableLayoutPanel tbllypnlMain;
    private System.Windows.Forms.CheckBox chkBetaTester;
    private System.Windows.Forms.Label lblBetaTesterDescription;
    private System.Windows.Forms.Label lblUpdates;
    private System.Windows.Forms.LinkLabel llblCheckForUpdates;
  }
}
