/*
 * Builds a fixed-size dialog that shows the text from Helper.GetVersion and an OK button that
 * closes it with DialogResult.OK. The constructor logs itself before the controls are built.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Jalvefen.Passthru.Utility.Forms
{
    /// <summary>
    /// Help > About: the program's name and version.
    /// </summary>
    public class AboutBox : Form
    {
        #region Private Members

        private String TAG = String.Empty;
        private Label lblVersion;
        private Button btnOk;

        #endregion Private Members

        #region Constructors

        public AboutBox()
        {
            // The format "{0, -60}" pads the type name on the right to 60 characters, so the log
            // lines that follow it line up.
            TAG = String.Format("{0, -60}", this.GetType());

            Log.Write(String.Format("(I) {0}, {1}()", TAG, "AboutBox"));

            InitializeComponent();
        }

        #endregion

        private void InitializeComponent()
        {
            this.lblVersion = new Label();
            this.btnOk = new Button();
            this.SuspendLayout();
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new Point(20, 20);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Text = Helper.GetVersion(true, true);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(225, 60);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 25);
            this.btnOk.Text = Helper.GetStringEx("IDS_OK");
            // 
            // AboutBox
            // 
            this.AcceptButton = this.btnOk;
            this.ClientSize = new Size(320, 100);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Application.ProductName;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
