/*
 * A single shared tool window that hosts a PropertyGrid for editing whatever object is assigned to
 * it, such as a KsMapLayerData. Its lifecycle matches the chip window. CreateInstance builds the
 * one instance, Create stores the parent and shows it, and the load handler places it to the right
 * of the parent with both bottom edges level. A close by the user is cancelled and passed on to
 * the parent KsMainForm.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace KsMapEditor
{
    public class KsPropertyForm : Form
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

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.MapPropertyGrid = new System.Windows.Forms.PropertyGrid();
            this.SuspendLayout();
            // 
            // MapPropertyGrid
            // 
            this.MapPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MapPropertyGrid.Location = new System.Drawing.Point(0, 0);
            this.MapPropertyGrid.Name = "MapPropertyGrid";
            this.MapPropertyGrid.Size = new System.Drawing.Size(256, 364);
            this.MapPropertyGrid.TabIndex = 0;
            // 
            // KsPropertyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(256, 364);
            this.Controls.Add(this.MapPropertyGrid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KsPropertyForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "プロパティ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.KsPropertyForm_FormClosing);
            this.Load += new System.EventHandler(this.KsPropertyForm_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PropertyGrid MapPropertyGrid;

        static KsPropertyForm s_pInstance;
        Form m_pParentForm;

        public static KsPropertyForm CreateInstance()
        {
            if (s_pInstance == null) {
                s_pInstance = new KsPropertyForm();
            }
            
            return s_pInstance;
        }

        public static void DestroyInstance()
        {
            if (s_pInstance != null) {
                s_pInstance.Dispose();
                s_pInstance = null;
            }
        }

        public static KsPropertyForm GetInstance()
        {
            return s_pInstance;
        }

        KsMapLayerData m_pMapLayerData;
        public KsMapLayerData MapLayerData
        {
            get { return m_pMapLayerData; }
            set
            {
                m_pMapLayerData = value;
                // The layer becomes the grid's selected object, so edits in the grid write
                // straight to that layer's properties.
                SelectObject = value;
            }
        }

        /// <summary>
        /// Can also be set to an object other than the layer, and doing so leaves m_pMapLayerData
        /// unchanged.
        /// </summary>
        public object SelectObject
        {
            get { return MapPropertyGrid.SelectedObject; }
            set { MapPropertyGrid.SelectedObject = value; }
        }

        public KsPropertyForm()
        {
            InitializeComponent();
        }

        #region create window

        public static void Create(Form pParentForm)
        {
            KsPropertyForm pForm = CreateInstance();
            pForm.m_pParentForm = pParentForm;
            pForm.Show();
        }

        #endregion

        #region forms

        private void KsPropertyForm_Load(object sender, EventArgs e)
        {
            int x = 0;
            int y = 0;
            if (m_pParentForm != null)
            {
                x = m_pParentForm.Right;
                // Levels this window's bottom edge with the parent's, using the window's height at
                // load time.
                y = m_pParentForm.Bottom - this.Height;
            }
            this.Location = new Point(x, y);
        }

        private void KsPropertyForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The parent must be a KsMainForm. Its PropertyToolStripMenuItem_CheckChange is called
            // in place of closing.
            if (e.CloseReason == CloseReason.UserClosing && m_pParentForm != null)
            {
                e.Cancel = true;
                KsMainForm parentForm = (KsMainForm)m_pParentForm;
                parentForm.PropertyToolStripMenuItem_CheckChange();
            }
        }

        #endregion

    }
}
