/*
 * Modal dialog that lists the plugins loaded by the GarvaRiaManager singleton and runs the
 * selected one. Load adds one row per plugin and stores the plugin object in the row's Tag. The
 * Run button reads that Tag back and calls Run.
 */
using System;
using System.Windows.Forms;
using GarvaRia;

namespace KsMapEditor
{
    public class GarvaRiaForm : Form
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
            this.PluginListView = new System.Windows.Forms.ListView();
            this.NameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.VersionColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.TypeColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.DescriptionColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.RunBtn = new System.Windows.Forms.Button();
            this.CloseBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // PluginListView
            // 
            this.PluginListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.NameColumnHeader,
            this.VersionColumnHeader,
            this.TypeColumnHeader,
            this.DescriptionColumnHeader});
            this.PluginListView.FullRowSelect = true;
            this.PluginListView.HideSelection = false;
            this.PluginListView.Location = new System.Drawing.Point(12, 12);
            this.PluginListView.MultiSelect = false;
            this.PluginListView.Name = "PluginListView";
            this.PluginListView.Size = new System.Drawing.Size(520, 200);
            this.PluginListView.TabIndex = 0;
            this.PluginListView.View = System.Windows.Forms.View.Details;
            // 
            // ColumnHeaders
            // 
            this.NameColumnHeader.Text = "名前";
            this.NameColumnHeader.Width = 120;
            this.VersionColumnHeader.Text = "バージョン";
            this.VersionColumnHeader.Width = 80;
            this.TypeColumnHeader.Text = "種類";
            this.TypeColumnHeader.Width = 80;
            this.DescriptionColumnHeader.Text = "説明";
            this.DescriptionColumnHeader.Width = 230;
            // 
            // RunBtn
            // 
            this.RunBtn.Location = new System.Drawing.Point(352, 222);
            this.RunBtn.Name = "RunBtn";
            this.RunBtn.Size = new System.Drawing.Size(85, 28);
            this.RunBtn.TabIndex = 1;
            this.RunBtn.Text = "実行";
            this.RunBtn.Click += new System.EventHandler(this.RunBtn_Click);
            // 
            // CloseBtn
            // 
            this.CloseBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseBtn.Location = new System.Drawing.Point(447, 222);
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Size = new System.Drawing.Size(85, 28);
            this.CloseBtn.TabIndex = 2;
            this.CloseBtn.Text = "閉じる";
            // 
            // GarvaRiaForm
            // 
            this.CancelButton = this.CloseBtn;
            this.ClientSize = new System.Drawing.Size(544, 262);
            this.Controls.Add(this.PluginListView);
            this.Controls.Add(this.RunBtn);
            this.Controls.Add(this.CloseBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GarvaRiaForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "プラグイン";
            this.Load += new System.EventHandler(this.GarvaRiaForm_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView PluginListView;
        private System.Windows.Forms.ColumnHeader NameColumnHeader;
        private System.Windows.Forms.ColumnHeader VersionColumnHeader;
        private System.Windows.Forms.ColumnHeader TypeColumnHeader;
        private System.Windows.Forms.ColumnHeader DescriptionColumnHeader;
        private System.Windows.Forms.Button RunBtn;
        private System.Windows.Forms.Button CloseBtn;

        /// <summary>
        /// Shows the dialog modally and disposes it once it closes, because ShowDialog leaves the
        /// form undisposed.
        /// </summary>
        public static void CreateDialog()
        {
            GarvaRiaForm pForm = new GarvaRiaForm();
            pForm.ShowDialog();
            pForm.Dispose();
        }

        public GarvaRiaForm()
        {
            InitializeComponent();
        }

        // 読み込んだプラグインの一覧
        private void GarvaRiaForm_Load(object sender, EventArgs e)
        {
            GarvaRiaManager pManager = GarvaRiaManager.GetInstance();
            // With no manager or no plugin list, the dialog opens with an empty list.
            if (pManager == null || pManager.Plugins == null)
            {
                return;
            }
            foreach (IPlugin pPlugin in pManager.Plugins)
            {
                // The subitem order matches the column order set in InitializeComponent: name,
                // version, type, description.
                ListViewItem pItem = new ListViewItem(new string[] { pPlugin.Name, pPlugin.Version, pPlugin.Type, pPlugin.Description });
                pItem.Tag = pPlugin;
                PluginListView.Items.Add(pItem);
            }
        }

        // 選択したプラグインの実行
        private void RunBtn_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so index 0 is the only selected row. RunBtn has no DialogResult,
            // so the dialog stays open afterwards and another plugin can be run.
            if (PluginListView.SelectedItems.Count > 0)
            {
                ((IPlugin)PluginListView.SelectedItems[0].Tag).Run();
            }
        }
    }
}
