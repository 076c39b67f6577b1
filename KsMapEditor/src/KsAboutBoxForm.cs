/*
 * Modal about box that shows the application's product name and version, read from Application at
 * construction time.
 */
using System;
using System.Windows.Forms;

namespace KsMapEditor
{
    public class KsAboutBoxForm : Form
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.ProductLabel = new System.Windows.Forms.Label();
            this.OKBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ProductLabel
            // 
            this.ProductLabel.Location = new System.Drawing.Point(12, 12);
            this.ProductLabel.Name = "ProductLabel";
            this.ProductLabel.Size = new System.Drawing.Size(260, 40);
            this.ProductLabel.Text = Application.ProductName + "  バージョン " + Application.ProductVersion;
            // 
            // OKBtn
            // 
            this.OKBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKBtn.Location = new System.Drawing.Point(187, 60);
            this.OKBtn.Name = "OKBtn";
            this.OKBtn.Size = new System.Drawing.Size(85, 28);
            this.OKBtn.TabIndex = 0;
            this.OKBtn.Text = "OK";
            // 
            // KsAboutBoxForm
            // 
            this.AcceptButton = this.OKBtn;
            this.CancelButton = this.OKBtn;
            this.ClientSize = new System.Drawing.Size(284, 100);
            this.Controls.Add(this.ProductLabel);
            this.Controls.Add(this.OKBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KsAboutBoxForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "バージョン情報";
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label ProductLabel;
        private System.Windows.Forms.Button OKBtn;

        /// <summary>
        /// Shows the box modally and disposes it on close. OKBtn is both the accept and the cancel
        /// button, so Enter and Esc both close it.
        /// </summary>
        public static void CreateDialog()
        {
            KsAboutBoxForm pForm = new KsAboutBoxForm();
            pForm.ShowDialog();
            pForm.Dispose();
        }

        public KsAboutBoxForm()
        {
            InitializeComponent();
        }
    }
}
