/*
 * Shows a warning dialog whose title, message, button texts and check box text come from
 * Helper.GetStringEx when the form loads. Both buttons pass the state of the don't-show-again
 * check box to SetWarningFile and then set DialogResult themselves, which closes the dialog when
 * it is shown modally. The designer assigns no DialogResult to these buttons, so without these
 * handlers clicking them would not close the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Jalvefen.Passthru.Utility.Classes;
using Jalvefen.Passthru.Utility.Properties;

namespace Jalvefen.Passthru.Utility.Forms
{
	public class FrmWarning : Form
	{
		/// <summary>
		/// Initializes an instance of the <see cref="FrmWarning"/> class.
		/// </summary>
		public FrmWarning()
		{
			InitializeComponent();
			// Pads the runtime type name to at least 60 characters, so the text after it in this
			// form's log lines starts at the same column.
			TAG = string.Format("{0, -60}", GetType().ToString());
		}

		/// <summary>
		/// Occurs when the form is loaded.
		/// </summary>
		private void FrmWarning_Load(object sender, EventArgs e)
		{
			Log.Write(string.Format("(I) {0},  FrmWarning_Load(...)", TAG));

			// Load the settings
			LoadSettings();
			LoadText();
		}

		/// <summary>
		/// Occurs before the form is closed.
		/// </summary>
		private void FrmWarning_FormClosing(object sender, FormClosingEventArgs e)
		{
			Log.Write(string.Format("(I) {0}, FrmWarning_FormClosing(...)", TAG));
		}

		/// <summary>
		/// Occurs when the form is closed.
		/// </summary>
		private void FrmWarning_FormClosed(object sender, FormClosedEventArgs e)
		{
			Log.Write(string.Format("(I) {0}, FrmWarning_FormClosed(...)", TAG));
		}

		/// <summary>
		/// Ok button to confirm.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			Log.Write(string.Format("(I) {0}, btnOk_Click(...)", TAG));
			// The check box state is handed over before the result is set, on Cancel as well as on
			// OK.
			SetWarningFile(chkDontShowAgain.Checked);
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Cancel button to reject.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			Log.Write(string.Format("(I) {0}, btnCancel_Click(...)", TAG));
			SetWarningFile(chkDontShowAgain.Checked);
			DialogResult = DialogResult.Cancel;
		}

		private void SetWarningFile(bool dontShowAgain)
		{
		}

		/// <summary>
		/// Load the settings.
		/// </summary>
		private void LoadSettings()
		{
			Log.Write(string.Format("(I) {0}, LoadSettings()", TAG));

			// These settings colours override the ones set in the designer, as in FrmInputBox.
			BackColor = Settings.Default.FormBackColor;

			// Buttons
			Helper.SetButtonColor(btnOk, Settings.Default.ButtonBackColorOk);
			Helper.SetButtonColor(btnCancel, Settings.Default.ButtonBackColorCancel);
		}

		/// <summary>
		/// Load the texts.
		/// </summary>
		private void LoadText()
		{
			Log.Write(string.Format("(I) {0}, LoadText()", TAG));

			// The designer texts are "--" placeholders; each is replaced here on every Load by the
			// Helper.GetStringEx result for its key.
			Text = Helper.GetStringEx("IDS_WARNING");
			lblMessage.Text = Helper.GetStringEx("IDS_WARNING_MESSAGE");
			btnOk.Text = Helper.GetStringEx("IDS_OK");
			btnCancel.Text = Helper.GetStringEx("IDS_CANCEL");
			chkDontShowAgain.Text = Helper.GetStringEx("IDS_DONT_SHOW_AGAIN");
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components stays null unless the designer adds container-owned components, so in
			// that case only the base Dispose runs.
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblMessage = new Label();
			this.btnCancel = new Button();
			this.btnOk = new Button();
			this.chkDontShowAgain = new CheckBox();
			this.SuspendLayout();
			// 
			// lblMessage
			// 
			this.lblMessage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.lblMessage.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblMessage.ForeColor = Color.Black;
			this.lblMessage.Location = new Point(20, 30);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new Size(430, 81);
			this.lblMessage.TabIndex = 45;
			this.lblMessage.Text = "--";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.BackColor = Color.FromArgb(232, 17, 35);
			this.btnCancel.FlatAppearance.BorderSize = 0;
			this.btnCancel.FlatStyle = FlatStyle.Flat;
			this.btnCancel.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnCancel.ForeColor = Color.White;
			this.btnCancel.Image = Resources.delete_white_32;
			this.btnCancel.ImageAlign = ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new Point(300, 160);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(150, 48);
			this.btnCancel.TabIndex = 56;
			this.btnCancel.Text = "--";
			this.btnCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			// 
			// btnOk
			// 
			this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnOk.BackColor = Color.FromArgb(0, 204, 106);
			this.btnOk.FlatAppearance.BorderSize = 0;
			this.btnOk.FlatStyle = FlatStyle.Flat;
			this.btnOk.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnOk.ForeColor = Color.White;
			this.btnOk.Image = Resources.ok_white_32;
			this.btnOk.ImageAlign = ContentAlignment.MiddleLeft;
			this.btnOk.Location = new Point(20, 160);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new Size(150, 50);
			this.btnOk.TabIndex = 55;
			this.btnOk.Text = "--";
			this.btnOk.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.btnOk.UseVisualStyleBackColor = false;
			this.btnOk.Click += new EventHandler(this.btnOk_Click);
			// 
			// chkDontShowAgain
			// 
			this.chkDontShowAgain.AutoSize = true;
			this.chkDontShowAgain.Location = new Point(20, 121);
			this.chkDontShowAgain.Name = "chkDontShowAgain";
			this.chkDontShowAgain.Size = new Size(37, 21);
			this.chkDontShowAgain.TabIndex = 57;
			this.chkDontShowAgain.Text = "--";
			this.chkDontShowAgain.UseVisualStyleBackColor = true;
			// 
			// FrmWarning
			// 
			this.AutoScaleDimensions = new SizeF(7F, 17F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			this.ClientSize = new Size(470, 231);
			this.Controls.Add(this.chkDontShowAgain);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.lblMessage);
			this.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Margin = new Padding(3, 4, 3, 4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmWarning";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "FrmWarning";
			this.FormClosing += new FormClosingEventHandler(this.FrmWarning_FormClosing);
			this.FormClosed += new FormClosedEventHandler(this.FrmWarning_FormClosed);
			this.Load += new EventHandler(this.FrmWarning_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		private Label lblMessage;
		private Button btnOk;
		private Button btnCancel;
		private CheckBox chkDontShowAgain;

		#endregion

		/// <summary>
		/// Tag for trace.
		/// </summary>
		private string TAG = string.Empty;
	}
}
