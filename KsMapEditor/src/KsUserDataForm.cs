/*
 * Modal dialog for the command, two values and user data string of one chip, the one at the main
 * window's selected cell on the active layer. Load keeps a reference to that chip and fills the
 * controls from it. OK writes the controls back into the same object, so the map changes in place,
 * and sets the title update flag. Cancel drops the edits.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace KsMapEditor
{
    public class KsUserDataForm : Form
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
            this.CommandLabel = new System.Windows.Forms.Label();
            this.CommandNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.Value1Label = new System.Windows.Forms.Label();
            this.Value1NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.Value2Label = new System.Windows.Forms.Label();
            this.Value2NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.UserDataLabel = new System.Windows.Forms.Label();
            this.UserDataTextBox = new System.Windows.Forms.TextBox();
            this.OKBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.CommandNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Value1NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Value2NumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // CommandLabel
            // 
            this.CommandLabel.AutoSize = true;
            this.CommandLabel.Location = new System.Drawing.Point(12, 15);
            this.CommandLabel.Name = "CommandLabel";
            this.CommandLabel.Text = "コマンド";
            // 
            // CommandNumericUpDown
            // 
            this.CommandNumericUpDown.Location = new System.Drawing.Point(110, 12);
            this.CommandNumericUpDown.Maximum = short.MaxValue;
            this.CommandNumericUpDown.Minimum = short.MinValue;
            this.CommandNumericUpDown.Name = "CommandNumericUpDown";
            this.CommandNumericUpDown.Size = new System.Drawing.Size(120, 22);
            this.CommandNumericUpDown.TabIndex = 0;
            // 
            // Value1Label
            // 
            this.Value1Label.AutoSize = true;
            this.Value1Label.Location = new System.Drawing.Point(12, 47);
            this.Value1Label.Name = "Value1Label";
            this.Value1Label.Text = "値1";
            // 
            // Value1NumericUpDown
            // 
            this.Value1NumericUpDown.Location = new System.Drawing.Point(110, 44);
            this.Value1NumericUpDown.Maximum = short.MaxValue;
            this.Value1NumericUpDown.Minimum = short.MinValue;
            this.Value1NumericUpDown.Name = "Value1NumericUpDown";
            this.Value1NumericUpDown.Size = new System.Drawing.Size(120, 22);
            this.Value1NumericUpDown.TabIndex = 1;
            // 
            // Value2Label
            // 
            this.Value2Label.AutoSize = true;
            this.Value2Label.Location = new System.Drawing.Point(12, 79);
            this.Value2Label.Name = "Value2Label";
            this.Value2Label.Text = "値2";
            // 
            // Value2NumericUpDown
            // 
            this.Value2NumericUpDown.Location = new System.Drawing.Point(110, 76);
            this.Value2NumericUpDown.Maximum = short.MaxValue;
            this.Value2NumericUpDown.Minimum = short.MinValue;
            this.Value2NumericUpDown.Name = "Value2NumericUpDown";
            this.Value2NumericUpDown.Size = new System.Drawing.Size(120, 22);
            this.Value2NumericUpDown.TabIndex = 2;
            // 
            // UserDataLabel
            // 
            this.UserDataLabel.AutoSize = true;
            this.UserDataLabel.Location = new System.Drawing.Point(12, 111);
            this.UserDataLabel.Name = "UserDataLabel";
            this.UserDataLabel.Text = "ユーザーデータ";
            // 
            // UserDataTextBox
            // 
            this.UserDataTextBox.Location = new System.Drawing.Point(110, 108);
            this.UserDataTextBox.Multiline = true;
            this.UserDataTextBox.Name = "UserDataTextBox";
            this.UserDataTextBox.Size = new System.Drawing.Size(230, 80);
            this.UserDataTextBox.TabIndex = 3;
            // 
            // OKBtn
            // 
            this.OKBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKBtn.Location = new System.Drawing.Point(160, 200);
            this.OKBtn.Name = "OKBtn";
            this.OKBtn.Size = new System.Drawing.Size(85, 28);
            this.OKBtn.TabIndex = 4;
            this.OKBtn.Text = "OK";
            this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(255, 200);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(85, 28);
            this.CancelBtn.TabIndex = 5;
            this.CancelBtn.Text = "キャンセル";
            // 
            // KsUserDataForm
            // 
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new System.Drawing.Size(354, 240);
            this.Controls.Add(this.CommandLabel);
            this.Controls.Add(this.CommandNumericUpDown);
            this.Controls.Add(this.Value1Label);
            this.Controls.Add(this.Value1NumericUpDown);
            this.Controls.Add(this.Value2Label);
            this.Controls.Add(this.Value2NumericUpDown);
            this.Controls.Add(this.UserDataLabel);
            this.Controls.Add(this.UserDataTextBox);
            this.Controls.Add(this.OKBtn);
            this.Controls.Add(this.CancelBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KsUserDataForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ユーザーデータセット";
            this.Load += new System.EventHandler(this.KsUserDataForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.CommandNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Value1NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Value2NumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label CommandLabel;
        private System.Windows.Forms.NumericUpDown CommandNumericUpDown;
        private System.Windows.Forms.Label Value1Label;
        private System.Windows.Forms.NumericUpDown Value1NumericUpDown;
        private System.Windows.Forms.Label Value2Label;
        private System.Windows.Forms.NumericUpDown Value2NumericUpDown;
        private System.Windows.Forms.Label UserDataLabel;
        private System.Windows.Forms.TextBox UserDataTextBox;
        private System.Windows.Forms.Button OKBtn;
        private System.Windows.Forms.Button CancelBtn;

        KsMapChipData m_pMapChipData = null;    // 編集するチップ

        public static void CreateDialog()
        {
            KsUserDataForm pForm = new KsUserDataForm();
            pForm.ShowDialog();
            pForm.Dispose();
        }

        public KsUserDataForm()
        {
            InitializeComponent();
        }

        // 最後にクリックしたセルのチップを表示する
        private void KsUserDataForm_Load(object sender, EventArgs e)
        {
            Point pCell = KsMainForm.GetInstance().SelectCell;
            // The chip object itself is kept, not a copy, so OK edits the map directly.
            m_pMapChipData = KsMapDataManager.GetInstance().ActiveLayer.GetChip(pCell.X, pCell.Y);
            CommandNumericUpDown.Value = m_pMapChipData.Command;
            Value1NumericUpDown.Value = m_pMapChipData.Value1;
            Value2NumericUpDown.Value = m_pMapChipData.Value2;
            UserDataTextBox.Text = m_pMapChipData.UserData;
        }

        private void OKBtn_Click(object sender, EventArgs e)
        {
            // Each spin box spans exactly short.MinValue to short.MaxValue, so every cast keeps
            // the shown value, e.g. 32767 stays 32767.
            m_pMapChipData.Command = (short)CommandNumericUpDown.Value;
            m_pMapChipData.Value1 = (short)Value1NumericUpDown.Value;
            m_pMapChipData.Value2 = (short)Value2NumericUpDown.Value;
            m_pMapChipData.UserData = UserDataTextBox.Text;
            KsMainForm.GetInstance().IsTitleUpdate = true;
        }
    }
}
