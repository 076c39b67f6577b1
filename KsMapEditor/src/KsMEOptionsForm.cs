/*
 * Modal options dialog that hosts a KsMainWindowOption panel above OK and Cancel buttons.
 * CreateDialog shows it and disposes it once it closes. Only OK has a handler. It saves the
 * panel's settings and repaints the main window, and the dialog then closes because OKBtn carries
 * DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace KsMapEditor
{
    public class KsMEOptionsForm : Form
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
            this.MainWindowOption = new KsMapEditor.KsMainWindowOption();
            this.OKBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // MainWindowOption
            // 
            this.MainWindowOption.Location = new System.Drawing.Point(0, 0);
            this.MainWindowOption.Name = "MainWindowOption";
            this.MainWindowOption.TabIndex = 0;
            // 
            // OKBtn
            // 
            this.OKBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKBtn.Location = new System.Drawing.Point(190, 380);
            this.OKBtn.Name = "OKBtn";
            this.OKBtn.Size = new System.Drawing.Size(85, 28);
            this.OKBtn.TabIndex = 1;
            this.OKBtn.Text = "OK";
            this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(285, 380);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(85, 28);
            this.CancelBtn.TabIndex = 2;
            this.CancelBtn.Text = "キャンセル";
            // 
            // KsMEOptionsForm
            // 
            this.AcceptButton = this.OKBtn;
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new System.Drawing.Size(385, 420);
            this.Controls.Add(this.MainWindowOption);
            this.Controls.Add(this.OKBtn);
            this.Controls.Add(this.CancelBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KsMEOptionsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "オプション";
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private KsMainWindowOption MainWindowOption;
        private System.Windows.Forms.Button OKBtn;
        private System.Windows.Forms.Button CancelBtn;

        public static void CreateDialog()
        {
            KsMEOptionsForm pForm = new KsMEOptionsForm();
            pForm.ShowDialog();
            pForm.Dispose();
        }

        public KsMEOptionsForm()
        {
            InitializeComponent();
        }

        // 設定を反映する
        private void OKBtn_Click(object sender, EventArgs e)
        {
            MainWindowOption.SaveSettings();
            // Repainting shows the newly saved options in the main window at once.
            KsMainForm.GetInstance().RePaint();
        }
    }
}
