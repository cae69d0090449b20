/*
 * Shows a modal dialog that asks the user for one line of text. The caller sets Title, Message and
 * optionally MaxLength before showing it. On Load the form applies colours from the settings,
 * copies the title and message into the controls, and grows the window to fit the wrapped message.
 * The OK and Cancel buttons close the dialog through the DialogResult values set in the designer,
 * after which Input holds the typed text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Jalvefen.Passthru.Utility.Classes;
using Jalvefen.Passthru.Utility.Properties;

namespace Jalvefen.Passthru.Utility.Forms
{
	public class FrmInputBox : Form
	{
		/// <summary>
		/// Initializes an instance of the <see cref="FrmInputBox"/> class.
		/// </summary>
		public FrmInputBox()
		{
			InitializeComponent();
			TAG = string.Format("{0, -60}", GetType().ToString());
		}

		/// <summary>
		/// Occurs when the form is loaded.
		/// </summary>
		private void FrmInputBox_Load(object sender, EventArgs e)
		{
			Log.Write(string.Format("(I) {0},  FrmInputBox_Load(...)", TAG));

			// Load the settings
			LoadSettings();
			// Title and Message are copied into the controls only here, on Load, so setting them
			// after the form is shown does not update it.
			LoadText();
			// Runs after LoadText so the label font and the message are final when the height is
			// measured.
			ResizeMe();
		}

		/// <summary>
		/// Occurs before the form is closed.
		/// </summary>
		private void FrmInputBox_FormClosing(object sender, FormClosingEventArgs e)
		{
			Log.Write(string.Format("(I) {0}, FrmInputBox_FormClosing(...)", TAG));
		}

		/// <summary>
		/// Occurs when the form is closed.
		/// </summary>
		private void FrmInputBox_FormClosed(object sender, FormClosedEventArgs e)
		{
			Log.Write(string.Format("(I) {0}, FrmInputBox_FormClosed(...)", TAG));
		}

		/// <summary>
		/// Load the settings.
		/// </summary>
		private void LoadSettings()
		{
			Log.Write(string.Format("(I) {0}, LoadSettings()", TAG));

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

			Text = title;
			lblMessage.Text = message;

			btnOk.Text = Helper.GetStringEx("IDS_OK");
			btnCancel.Text = Helper.GetStringEx("IDS_CANCEL");
		}

		/// <summary>
		/// Resize form depending on message.
		/// </summary>
		private void ResizeMe()
		{
			using (Graphics graphics = CreateGraphics())
			{
				// Measures the message wrapped at the label's width, so a long message grows the
				// label in height instead of width.
				SizeF sizeF = graphics.MeasureString(message, lblMessage.Font, lblMessage.Width);
				lblMessage.Height = (int)sizeF.Height;

				// Sums a fixed 50 and each row's control height and vertical margins; with the
				// designer values and a one-line message 21 pixels high this gives 50 + 50 + 21 +
				// 10 + 10 + 29 + 10 + 20 + 50 + 20 = 270.
				Height = 50 + lblMessage.Margin.Top + lblMessage.Height + lblMessage.Margin.Bottom + txtInput.Margin.Top + txtInput.Height + txtInput.Margin.Bottom + btnOk.Margin.Top + btnOk.Height + btnOk.Margin.Bottom;
				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the title of the input box.
		/// </summary>
		public string Title
		{
			get { return title; }
			set { title = value; }
		}

		/// <summary>
		/// Gets or sets the message of the input box.
		/// </summary>
		public string Message
		{
			get { return message; }
			set { message = value; }
		}

		/// <summary>
		/// Gets or sets the maximum character lenght of the input box.
		/// </summary>
		public int MaxLength
		{
			// The designer starts this at 10 characters.
			get { return txtInput.MaxLength; }
			set { txtInput.MaxLength = value; }
		}

		/// <summary>
		/// Gets the user input.
		/// </summary>
		public string Input
		{
			get { return txtInput.Text; }
		}

		#region Windows Form Designer generated code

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

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblMessage = new Label();
			this.btnCancel = new Button();
			this.btnOk = new Button();
			this.txtInput = new TextBox();
			this.tbllypnlMain = new TableLayoutPanel();
			this.tbllypnlMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblMessage
			// 
			this.lblMessage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.tbllypnlMain.SetColumnSpan(this.lblMessage, 2);
			this.lblMessage.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblMessage.ForeColor = Color.Black;
			this.lblMessage.Location = new Point(10, 50);
			this.lblMessage.Margin = new Padding(10, 50, 10, 10);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new Size(450, 21);
			this.lblMessage.TabIndex = 45;
			this.lblMessage.Text = "--";
			this.lblMessage.TextAlign = ContentAlignment.TopCenter;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = AnchorStyles.Bottom;
			this.btnCancel.BackColor = Color.FromArgb(232, 17, 35);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.FlatAppearance.BorderSize = 0;
			this.btnCancel.FlatStyle = FlatStyle.Flat;
			this.btnCancel.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnCancel.ForeColor = Color.White;
			this.btnCancel.Image = Resources.delete_white_32;
			this.btnCancel.ImageAlign = ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new Point(277, 163);
			this.btnCancel.Margin = new Padding(20);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(150, 48);
			this.btnCancel.TabIndex = 56;
			this.btnCancel.Text = "--";
			this.btnCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.btnCancel.UseVisualStyleBackColor = false;
			// 
			// btnOk
			// 
			this.btnOk.Anchor = AnchorStyles.Bottom;
			this.btnOk.BackColor = Color.FromArgb(0, 204, 106);
			this.btnOk.DialogResult = DialogResult.OK;
			this.btnOk.FlatAppearance.BorderSize = 0;
			this.btnOk.FlatStyle = FlatStyle.Flat;
			this.btnOk.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnOk.ForeColor = Color.White;
			this.btnOk.Image = Resources.ok_white_32;
			this.btnOk.ImageAlign = ContentAlignment.MiddleLeft;
			this.btnOk.Location = new Point(42, 161);
			this.btnOk.Margin = new Padding(20);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new Size(150, 50);
			this.btnOk.TabIndex = 55;
			this.btnOk.Text = "--";
			this.btnOk.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.btnOk.UseVisualStyleBackColor = false;
			// 
			// txtInput
			// 
			this.txtInput.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.tbllypnlMain.SetColumnSpan(this.txtInput, 2);
			this.txtInput.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtInput.Location = new Point(100, 91);
			this.txtInput.Margin = new Padding(100, 10, 100, 10);
			this.txtInput.MaxLength = 10;
			this.txtInput.Name = "txtInput";
			this.txtInput.Size = new Size(270, 29);
			this.txtInput.TabIndex = 58;
			this.txtInput.TextAlign = HorizontalAlignment.Center;
			// 
			// tbllypnlMain
			// 
			this.tbllypnlMain.ColumnCount = 2;
			this.tbllypnlMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.tbllypnlMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.tbllypnlMain.Controls.Add(this.btnOk, 0, 2);
			this.tbllypnlMain.Controls.Add(this.btnCancel, 1, 2);
			this.tbllypnlMain.Controls.Add(this.txtInput, 0, 1);
			this.tbllypnlMain.Controls.Add(this.lblMessage, 0, 0);
			this.tbllypnlMain.Dock = DockStyle.Fill;
			this.tbllypnlMain.Location = new Point(0, 0);
			this.tbllypnlMain.Name = "tbllypnlMain";
			this.tbllypnlMain.RowCount = 3;
			this.tbllypnlMain.RowStyles.Add(new RowStyle());
			this.tbllypnlMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
			this.tbllypnlMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
			this.tbllypnlMain.Size = new Size(470, 231);
			this.tbllypnlMain.TabIndex = 59;
			// 
			// FrmInputBox
			// 
			this.AutoScaleDimensions = new SizeF(7F, 17F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			this.ClientSize = new Size(470, 231);
			this.Controls.Add(this.tbllypnlMain);
			this.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Margin = new Padding(3, 4, 3, 4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmInputBox";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "FrmInputBox";
			this.FormClosing += new FormClosingEventHandler(this.FrmInputBox_FormClosing);
			this.FormClosed += new FormClosedEventHandler(this.FrmInputBox_FormClosed);
			this.Load += new EventHandler(this.FrmInputBox_Load);
			this.tbllypnlMain.ResumeLayout(false);
			this.tbllypnlMain.PerformLayout();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		private Label lblMessage;
		private Button btnOk;
		private Button btnCancel;
		private TextBox txtInput;
		private TableLayoutPanel tbllypnlMain;

		#endregion

		/// <summary>
		/// Tag for trace.
		/// </summary>
		private string TAG = string.Empty;

		private string title = "--";
		private string message = "--";
	}
}
