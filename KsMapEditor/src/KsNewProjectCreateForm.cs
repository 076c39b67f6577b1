/*
 * Modal dialog that asks for a map name. On OK it replaces the edited map with a new empty
 * KsMapData carrying that name, then clears the title update flag. Cancel leaves the current map
 * as it was.
 */
using System;
using System.Windows.Forms;

namespace KsMapEditor
{
    public class KsNewProjectCreateForm : Form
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
            this.MapNameLabel = new System.Windows.Forms.Label();
            this.MapNameTextBox = new System.Windows.Forms.TextBox();
            this.OKBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // MapNameLabel
            // 
            this.MapNameLabel.AutoSize = true;
            this.MapNameLabel.Location = new System.Drawing.Point(12, 15);
            this.MapNameLabel.Name = "MapNameLabel";
            this.MapNameLabel.Text = "マップ名";
            // 
            // MapNameTextBox
            // 
            this.MapNameTextBox.Location = new System.Drawing.Point(90, 12);
            this.MapNameTextBox.Name = "MapNameTextBox";
            this.MapNameTextBox.Size = new System.Drawing.Size(200, 22);
            this.MapNameTextBox.TabIndex = 0;
            // 
            // OKBtn
            // 
            this.OKBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKBtn.Location = new System.Drawing.Point(110, 48);
            this.OKBtn.Name = "OKBtn";
            this.OKBtn.Size = new System.Drawing.Size(85, 28);
            this.OKBtn.TabIndex = 1;
            this.OKBtn.Text = "OK";
            this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(205, 48);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(85, 28);
            this.CancelBtn.TabIndex = 2;
            this.CancelBtn.Text = "キャンセル";
            // 
            // KsNewProjectCreateForm
            // 
            this.AcceptButton = this.OKBtn;
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new System.Drawing.Size(304, 88);
            this.Controls.Add(this.MapNameLabel);
            this.Controls.Add(this.MapNameTextBox);
            this.Controls.Add(this.OKBtn);
            this.Controls.Add(this.CancelBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KsNewProjectCreateForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "新規マップ作成";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label MapNameLabel;
        private System.Windows.Forms.TextBox MapNameTextBox;
        private System.Windows.Forms.Button OKBtn;
        private System.Windows.Forms.Button CancelBtn;

        public static void CreateDialog()
        {
            KsNewProjectCreateForm pForm = new KsNewProjectCreateForm();
            pForm.ShowDialog();
            pForm.Dispose();
        }

        public KsNewProjectCreateForm()
        {
            InitializeComponent();
        }

        // 新しい空のマップに置き換える
        private void OKBtn_Click(object sender, EventArgs e)
        {
            KsMapData pMapData = new KsMapData();
            pMapData.MapName = MapNameTextBox.Text;
            // This goes through the property setter, so the layer list and every window are reset
            // to the new, layerless map.
            KsMapDataManager.GetInstance().MapData = pMapData;
            KsMainForm.GetInstance().IsTitleUpdate = false;
        }
    }
}
