namespace Jalvefen.Passthru.Utility.Forms
{
  partial class FrmLicense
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
      this.btnCancel = new System.Windows.Forms.Button();
      this.btnOk = new System.Windows.Forms.Button();
      this.tbllypnlMain = new System.Windows.Forms.TableLayoutPanel();
      this.rtxbLicense = new System.Windows.Forms.RichTextBox();
      this.tbllypnlMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      this.btnCancel.BackColor = System.Drawing.Color.FromArgb(232, 17, 35);
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.FlatAppearance.BorderSize = 0;
      this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnCancel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnCancel.ForeColor = System.Drawing.Color.White;
      this.btnCancel.Image = global::Jalvefen.Passthru.Utility.Properties.Resources.delete_white_32;
      this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnCancel.Location = new System.Drawing.Point(372, 499);
      this.btnCancel.Margin = new System.Windows.Forms.Padding(20);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(150, 48);
      this.btnCancel.TabIndex = 56;
      this.btnCancel.Text = "--";
      this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btnCancel.UseVisualStyleBackColor = false;
      // 
      // btnOk
      // 
      this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      this.btnOk.BackColor = System.Drawing.Color.FromArgb(0, 204, 106);
      this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOk.FlatAppearance.BorderSize = 0;
      this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnOk.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnOk.ForeColor = System.Drawing.Color.White;
      this.btnOk.Image = global::Jalvefen.Passthru.Utility.Properties.Resources.ok_white_32;
      this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnOk.Location = new System.Drawing.Point(74, 497);
      this.btnOk.Margin = new System.Windows.Forms.Padding(20);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new System.Drawing.Size(150, 50);
      this.btnOk.TabIndex = 55;
      this.btnOk.Text = "--";
      this.btnOk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btnOk.UseVisualStyleBackColor = false;
      // 
      // tbllypnlMain
      // 
      this.tbllypnlMain.ColumnCount = 2;
      this.tbllypnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tbllypnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tbllypnlMain.Controls.Add(this.btnOk, 0, 1);
      this.tbllypnlMain.Controls.Add(this.btnCancel, 1, 1);
      this.tbllypnlMain.Controls.Add(this.rtxbLicense, 0, 0);
      this.tbllypnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tbllypnlMain.Location = new System.Drawing.Point(0, 0);
      this.tbllypnlMain.Name = "tbllypnlMain";
      this.tbllypnlMain.RowCount = 2;
      this.tbllypnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tbllypnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
      this.tbllypnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tbllypnlMain.Size = new System.Drawing.Size(596, 567);
      this.tbllypnlMain.TabIndex = 59;
      // 
      // rtxbLicense
      // 
      this.rtxbLicense.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.rtxbLicense.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.tbllypnlMain.SetColumnSpan(this.rtxbLicense, 2);
      this.rtxbLicense.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.rtxbLicense.Location = new System.Drawing.Point(20, 20);
      this.rtxbLicense.Margin = new System.Windows.Forms.Padding(20, 20, 20, 0);
      this.rtxbLicense.Name = "rtxbLicense";
      this.rtxbLicense.ReadOnly = true;
      this.rtxbLicense.Size = new System.Drawing.Size(556, 447);
      this.rtxbLicense.TabIndex = 57;
      this.rtxbLicense.Text = "";
      // 
      // FrmLicense
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.White;
      this.ClientSize = new System.Drawing.Size(596, 567);
      this.Controls.Add(this.tbllypnlMain);
      this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FrmLicense";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "FrmLicense";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmLicense_FormClosing);
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmLicense_FormClosed);
      this.Load += new System.EventHandler(this.FrmLicense_Load);
      this.tbllypnlMain.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.Button btnOk;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.TableLayoutPanel tbllypnlMain;
    private System.Windows.Forms.RichTextBox rtxbLicense;
  }
}
