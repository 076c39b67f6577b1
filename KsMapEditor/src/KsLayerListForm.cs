/*
 * Tool window that lists the current map's layers in a checked list, with one instance kept in a
 * static field. Each item is the layer object itself, shown by its LayerName, and its check box is
 * tied to the layer's View flag. Selecting an item makes that layer active in KsMapDataManager.
 * The toolbar moves or deletes the selected layer by name, then repaints the main map and the mini
 * map. Public list methods set m_bUpdate around each change so the list's own events don't write
 * back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace KsMapEditor
{
    public class KsLayerListForm : Form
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
            this.LayerCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.LayerToolStrip = new System.Windows.Forms.ToolStrip();
            this.UpToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.DownToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.DeleteToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.LayerToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // LayerCheckedListBox
            // 
            this.LayerCheckedListBox.DisplayMember = "LayerName";
            this.LayerCheckedListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LayerCheckedListBox.IntegralHeight = false;
            this.LayerCheckedListBox.Name = "LayerCheckedListBox";
            this.LayerCheckedListBox.TabIndex = 0;
            this.LayerCheckedListBox.SelectedIndexChanged += new System.EventHandler(this.LayerCheckedListBox_SelectedIndexChanged);
            this.LayerCheckedListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.LayerCheckedListBox_ItemCheck);
            // 
            // LayerToolStrip
            // 
            this.LayerToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.LayerToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UpToolStripButton,
            this.DownToolStripButton,
            this.DeleteToolStripButton});
            this.LayerToolStrip.Name = "LayerToolStrip";
            // 
            // UpToolStripButton
            // 
            this.UpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.UpToolStripButton.Image = global::KsMapEditor.Properties.Resources.arrow_up;
            this.UpToolStripButton.Name = "UpToolStripButton";
            this.UpToolStripButton.Text = "上へ";
            this.UpToolStripButton.Click += new System.EventHandler(this.UpToolStripButton_Click);
            // 
            // DownToolStripButton
            // 
            this.DownToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.DownToolStripButton.Image = global::KsMapEditor.Properties.Resources.arrow_down;
            this.DownToolStripButton.Name = "DownToolStripButton";
            this.DownToolStripButton.Text = "下へ";
            this.DownToolStripButton.Click += new System.EventHandler(this.DownToolStripButton_Click);
            // 
            // DeleteToolStripButton
            // 
            this.DeleteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.DeleteToolStripButton.Image = global::KsMapEditor.Properties.Resources.cross;
            this.DeleteToolStripButton.Name = "DeleteToolStripButton";
            this.DeleteToolStripButton.Text = "削除";
            this.DeleteToolStripButton.Click += new System.EventHandler(this.DeleteToolStripButton_Click);
            // 
            // KsLayerListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(212, 200);
            this.Controls.Add(this.LayerCheckedListBox);
            this.Controls.Add(this.LayerToolStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KsLayerListForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "レイヤーリスト";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.KsLayerListForm_FormClosing);
            this.Load += new System.EventHandler(this.KsLayerListForm_Load);
            this.LayerToolStrip.ResumeLayout(false);
            this.LayerToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckedListBox LayerCheckedListBox;
        private System.Windows.Forms.ToolStrip LayerToolStrip;
        private System.Windows.Forms.ToolStripButton UpToolStripButton;
        private System.Windows.Forms.ToolStripButton DownToolStripButton;
        private System.Windows.Forms.ToolStripButton DeleteToolStripButton;

        static KsLayerListForm s_pInstance;
        Form m_pParentForm;
        /// <summary>
        /// While this is true, the SelectedIndexChanged and ItemCheck handlers return at once. List
        /// edits made in code therefore don't change the active layer or a layer's visibility.
        /// </summary>
        bool m_bUpdate = false;     // リスト更新中

        /// <summary>
        /// Returns the existing instance or creates one. DestroyInstance disposes it and clears the
        /// field, so the next call builds a fresh form.
        /// </summary>
        public static KsLayerListForm CreateInstance()
        {
            if (s_pInstance == null)
            {
                s_pInstance = new KsLayerListForm();
            }
            return s_pInstance;
        }

        public static void DestroyInstance()
        {
            if (s_pInstance != null)
            {
                s_pInstance.Dispose();
                s_pInstance = null;
            }
        }

        public static KsLayerListForm GetInstance()
        {
            return s_pInstance;
        }

        public KsLayerListForm()
        {
            InitializeComponent();
        }

        #region create window

        /// <summary>
        /// Reuses the single instance, records the parent for positioning and close handling, and
        /// shows the window modelessly.
        /// </summary>
        public static void Create(Form pParentForm)
        {
            KsLayerListForm pForm = CreateInstance();
            pForm.m_pParentForm = pParentForm;
            pForm.Show();
        }

        #endregion

        #region layer list

        //! レイヤーの追加
        public void AddLayer(KsMapLayerData pLayer)
        {
            m_bUpdate = true;
            // The initial check state comes from pLayer.View. m_bUpdate stops the ItemCheck event
            // this raises from writing the value back.
            LayerCheckedListBox.Items.Add(pLayer, pLayer.View);
            m_bUpdate = false;
        }

        //! レイヤーの削除
        public void DeleteLayer(KsMapLayerData pLayer)
        {
            m_bUpdate = true;
            LayerCheckedListBox.Items.Remove(pLayer);
            m_bUpdate = false;
        }

        //! レイヤーのクリア
        public void Clear()
        {
            m_bUpdate = true;
            LayerCheckedListBox.Items.Clear();
            m_bUpdate = false;
        }

        //! アクティブレイヤーを選択状態にする
        public void SelectLayer(KsMapLayerData pLayer)
        {
            m_bUpdate = true;
            // A null layer, or a layer not in the list (IndexOf gives -1), clears the selection.
            LayerCheckedListBox.SelectedIndex = (pLayer == null) ? -1 : LayerCheckedListBox.Items.IndexOf(pLayer);
            m_bUpdate = false;
        }

        //! 選択中のレイヤー
        private KsMapLayerData SelectedLayer
        {
            get { return (KsMapLayerData)LayerCheckedListBox.SelectedItem; }
        }

        #endregion

        #region forms

        private void KsLayerListForm_Load(object sender, EventArgs e)
        {
            int x = 0;
            int y = 0;
            if (m_pParentForm != null)
            {
                // Places the window just left of the parent with a 6-pixel gap and lines up its
                // bottom with the parent's bottom. For example, a parent Left of 500 and a window
                // width of 220 give x = 274. Without a parent, the window goes to the screen
                // origin.
                x = m_pParentForm.Left - this.Width - 6;
                y = m_pParentForm.Bottom - this.Height;
            }
            this.Location = new Point(x, y);
        }

        private void KsLayerListForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close by the user is cancelled so the instance survives, and the main form's
            // layer-list menu handler runs instead. The parent must be a KsMainForm, or the cast
            // throws. Closes for any other reason proceed normally.
            if (e.CloseReason == CloseReason.UserClosing && m_pParentForm != null)
            {
                e.Cancel = true;
                KsMainForm parentForm = (KsMainForm)m_pParentForm;
                parentForm.LayerListToolStripMenuItem_CheckChange();
            }
        }

        // 選択したレイヤーをアクティブにする
        private void LayerCheckedListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bUpdate || SelectedLayer == null)
            {
                return;
            }
            KsMapDataManager.GetInstance().ActiveLayer = SelectedLayer;
        }

        // チェックでレイヤーの表示・非表示
        private void LayerCheckedListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the check state changes, so the new visibility is taken from
            // e.NewValue rather than from the list.
            if (m_bUpdate)
            {
                return;
            }
            ((KsMapLayerData)LayerCheckedListBox.Items[e.Index]).View = (e.NewValue == CheckState.Checked);
        }

        private void UpToolStripButton_Click(object sender, EventArgs e)
        {
            if (SelectedLayer != null)
            {
                // The map data finds the layer by its LayerName and moves it, then both map views
                // are redrawn.
                KsMapDataManager.GetInstance().MapData.UpLayer(SelectedLayer.LayerName);
                RePaintMap();
            }
        }

        private void DownToolStripButton_Click(object sender, EventArgs e)
        {
            if (SelectedLayer != null)
            {
                KsMapDataManager.GetInstance().MapData.DownLayer(SelectedLayer.LayerName);
                RePaintMap();
            }
        }

        private void DeleteToolStripButton_Click(object sender, EventArgs e)
        {
            if (SelectedLayer != null)
            {
                KsMapDataManager.GetInstance().MapData.DelLayer(SelectedLayer.LayerName);
                RePaintMap();
            }
        }

        // マップとミニマップの再描画
        private void RePaintMap()
        {
            // Each window is repainted only if its singleton currently exists.
            if (KsMainForm.GetInstance() != null)
            {
                KsMainForm.GetInstance().RePaint();
            }
            if (KsMiniMapForm.GetInstance() != null)
            {
                KsMiniMapForm.GetInstance().RePaint();
            }
        }

        #endregion
    }
}
