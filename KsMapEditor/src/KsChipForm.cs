/*
 * Shows the chip image of one map layer in a scrollable tool window and lets the user pick a
 * rectangle of chips from it with the mouse. Setting MapLayerData resizes and centers the picture
 * box and refreshes the cell label, and the paint handler draws the layer's source image, a grid
 * and the selection on top. A left press records the start corner and shows its cell, moving with
 * the button held extends the selection, and releasing turns both corners into grid cells and
 * copies each cell's chip, type and attribute into the copy buffer of the shared KsMapDataManager.
 * One instance is kept in a static field, and a close by the user is cancelled and passed on to
 * the main form.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace KsMapEditor
{
    public class KsChipForm : Form
    {
        /// <summary>
        /// Releases the designer components when disposing, then lets the base form release its
        /// controls and handle.
        /// </summary>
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
            this.SelectChipLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.ChipStatus = new System.Windows.Forms.StatusStrip();
            this.ChipPictureBox = new System.Windows.Forms.PictureBox();
            this.ChipPanel = new System.Windows.Forms.Panel();
            this.ChipInfoLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.ChipStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChipPictureBox)).BeginInit();
            this.ChipPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // SelectChipLabel
            // 
            this.SelectChipLabel.AutoSize = false;
            this.SelectChipLabel.BackColor = System.Drawing.SystemColors.Control;
            this.SelectChipLabel.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.SelectChipLabel.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.SelectChipLabel.Name = "SelectChipLabel";
            this.SelectChipLabel.Size = new System.Drawing.Size(80, 18);
            this.SelectChipLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ChipStatus
            // 
            this.ChipStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ChipInfoLabel,
            this.SelectChipLabel});
            this.ChipStatus.Location = new System.Drawing.Point(0, 200);
            this.ChipStatus.Name = "ChipStatus";
            this.ChipStatus.Size = new System.Drawing.Size(192, 22);
            this.ChipStatus.TabIndex = 2;
            // 
            // ChipPictureBox
            // 
            this.ChipPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ChipPictureBox.Location = new System.Drawing.Point(0, 0);
            this.ChipPictureBox.Name = "ChipPictureBox";
            this.ChipPictureBox.Size = new System.Drawing.Size(0, 0);
            this.ChipPictureBox.TabIndex = 2;
            this.ChipPictureBox.TabStop = false;
            this.ChipPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ChipPictureBox_MouseDown);
            this.ChipPictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ChipPictureBox_MouseMove);
            this.ChipPictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.ChipPictureBox_Paint);
            this.ChipPictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ChipPictureBox_MouseUp);
            // 
            // ChipPanel
            // 
            this.ChipPanel.AutoScroll = true;
            this.ChipPanel.Controls.Add(this.ChipPictureBox);
            this.ChipPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChipPanel.Location = new System.Drawing.Point(0, 0);
            this.ChipPanel.Name = "ChipPanel";
            this.ChipPanel.Size = new System.Drawing.Size(192, 200);
            this.ChipPanel.TabIndex = 3;
            // 
            // ChipInfoLabel
            // 
            this.ChipInfoLabel.AutoSize = false;
            this.ChipInfoLabel.BackColor = System.Drawing.SystemColors.Control;
            this.ChipInfoLabel.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.ChipInfoLabel.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.ChipInfoLabel.Name = "ChipInfoLabel";
            this.ChipInfoLabel.Size = new System.Drawing.Size(80, 18);
            this.ChipInfoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // KsChipForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(192, 222);
            this.Controls.Add(this.ChipPanel);
            this.Controls.Add(this.ChipStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KsChipForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "チップ選択";
            this.Resize += new System.EventHandler(this.KsChipForm_Resize);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.KsChipForm_FormClosing);
            this.Load += new System.EventHandler(this.KsChipForm_Load);
            this.ChipStatus.ResumeLayout(false);
            this.ChipStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChipPictureBox)).EndInit();
            this.ChipPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStripStatusLabel SelectChipLabel;
        private System.Windows.Forms.StatusStrip ChipStatus;
        private System.Windows.Forms.PictureBox ChipPictureBox;
        private System.Windows.Forms.Panel ChipPanel;
        private System.Windows.Forms.ToolStripStatusLabel ChipInfoLabel;

        /// <summary>
        /// Records what the last press did. NONE means no press has happened yet, CLICK follows a
        /// left press, and DRAG is set once the mouse moves with the left button held. DrawSelect
        /// picks the shape of its rectangle from this value.
        /// </summary>
        enum ksSELECT_ACTION
        {
            NONE,
            DRAG,
            CLICK
        }

        /// <summary>
        /// The single shared window returned by CreateInstance and GetInstance. DestroyInstance
        /// clears it.
        /// </summary>
        static KsChipForm s_pInstance;
        ksSELECT_ACTION m_eAction = ksSELECT_ACTION.NONE;
        /// <summary>
        /// The owner form. It is used to place the window on load and as the KsMainForm that
        /// receives user closes. When it is null the window opens at the screen origin and closes
        /// normally.
        /// </summary>
        Form m_pParentForm;

        /// <summary>
        /// Selection corners in picture-box pixels. (m_x1, m_y1) is where the left button went down
        /// and (m_x2, m_y2) is the latest drag point. While a selection is active, DrawSelect
        /// rounds all four values down to grid multiples in place.
        /// </summary>
        int m_x1;
        int m_y1;
        int m_x2;
        int m_y2;

        KsMapLayerData m_pMapLayerData;
        /// <summary>
        /// Assigning a layer sizes and centers the picture box for its image and refreshes the cell
        /// label. Assigning null shrinks the picture box to nothing and blanks the label.
        /// </summary>
        public KsMapLayerData MapLayerData
        {
            get { return m_pMapLayerData; }
            set
            {
                m_pMapLayerData = value;
                UpdateImage();
                UpdateStatusBar();
            }
        }

        /// <summary>
        /// インスタンスの作成
        /// </summary>
        public static KsChipForm CreateInstance()
        {
            // The window is created on first request, and later calls return the same object.
            if (s_pInstance == null)
            {
                s_pInstance = new KsChipForm();
            }

            return s_pInstance;
        }

        /// <summary>
        /// インスタンスの破棄
        /// </summary>
        public static void DestroyInstance()
        {
            // Disposes the window and clears the field, so the next CreateInstance builds a new
            // one.
            if (s_pInstance != null)
            {
                s_pInstance.Dispose();
                s_pInstance = null;
            }
        }

        /// <summary>
        /// インスタンスの取得
        /// </summary>
        public static KsChipForm GetInstance()
        {
            // Returns null before CreateInstance has run or after DestroyInstance.
            return s_pInstance;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public KsChipForm()
        {
            InitializeComponent();
        }
    
        #region create window

        /// <summary>
        /// Calling this again reuses the existing window. It only replaces the stored parent and
        /// shows the window again.
        /// </summary>
        public static void Create(Form pParentForm)
        {
            KsChipForm pForm = CreateInstance();
            pForm.m_pParentForm = pParentForm;
            pForm.Show();
        }
        #endregion

        #region forms

        private void KsChipForm_Load(object sender, EventArgs e)
        {
            int x = 0;
            int y = 0;
            if (m_pParentForm != null)
            {
                // Places the window just to the right of the parent, level with the parent's top
                // edge.
                x = m_pParentForm.Right;
                y = m_pParentForm.Top;
            }
            this.Location = new Point(x, y);
        }

        private void KsChipForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close by the user is cancelled so the window survives, and the parent is told
            // through ChipWindowToolStripMenuItem_CheckChange instead. The parent must be a
            // KsMainForm here, or the cast throws. Closes for any other reason, or without a
            // parent, go ahead.
            if (e.CloseReason == CloseReason.UserClosing && m_pParentForm != null)
            {
                e.Cancel = true;
                KsMainForm parentForm = (KsMainForm)m_pParentForm;
                parentForm.ChipWindowToolStripMenuItem_CheckChange();
            }
        }

        private void KsChipForm_Resize(object sender, EventArgs e)
        {
            // Centering depends on the panel size, so every resize recomputes the picture box
            // bounds and repaints.
            UpdateImage();
        }

        private void ChipPictureBox_Paint(object sender, PaintEventArgs e)
        {
            if (m_pMapLayerData == null)
            {
                return;
            }

            // Errors thrown while drawing, including those from the layer's SrcImage, are shown in
            // a message box instead of leaving the paint event.
            try
            {
                Graphics graf = e.Graphics;
                // Antialiasing, pixel offset and interpolation smoothing are switched off, so
                // chips keep hard pixel edges and grid lines fall on whole pixels.
                graf.SmoothingMode = SmoothingMode.None;
                graf.PixelOffsetMode = PixelOffsetMode.None;
                graf.InterpolationMode = InterpolationMode.NearestNeighbor;
                m_pMapLayerData.SrcImage.Draw(graf);

                // The grid is drawn over the image, and the selection is drawn over both.
                DrawGrid(graf);
                DrawSelect(graf);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void ChipPictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (MapLayerData == null)
            {
                return;
            }

            Image image = MapLayerData.SrcImage.Image;
            if (image == null)
            {
                return;
            }

            // Only the left button starts a selection. Both corners begin at the press point, so a
            // click without a drag selects exactly one cell.
            if (e.Button == MouseButtons.Left)
            {
                this.m_x1 = e.X;
                this.m_y1 = e.Y;
                this.m_x2 = e.X;
                this.m_y2 = e.Y;

                m_eAction = ksSELECT_ACTION.CLICK;

                int x = 0;
                int y = 0;
                // With an empty GridSize the label shows (0, 0). Example: a press at (37, 20) on a
                // 16x16 grid shows cell (2, 1).
                if (!m_pMapLayerData.GridSize.IsEmpty)
                {
                    x = this.m_x1 / m_pMapLayerData.GridSize.Width;
                    y = this.m_y1 / m_pMapLayerData.GridSize.Height;
                }

                ChipInfoLabel.Text = "(" + x + ", " + y + ")";

            }
        }

        private void ChipPictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (MapLayerData == null)
            {
                return;
            }

            Image image = MapLayerData.SrcImage.Image;
            if (image == null)
            {
                return;
            }

            // Moving without the left button only repaints. With the button held, the move updates
            // the second corner and marks the action as a drag.
            if (e.Button == MouseButtons.Left)
            {
                this.m_x2 = e.X;
                this.m_y2 = e.Y;
                m_eAction = ksSELECT_ACTION.DRAG;
            } 
            // Repaints on every move, even when no button is down.
            RePaint();
        }

        private void ChipPictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            if (MapLayerData == null)
            {
                return;
            }

            Image image = MapLayerData.SrcImage.Image;
            // Without an image or a grid size, nothing is copied into the buffer.
            if (image == null || m_pMapLayerData.GridSize.IsEmpty)
            {
                return;
            }

            // Min and Max give the same block whatever the drag direction, and the +1 makes the
            // far cell inclusive. Example on a 16x16 grid: press at (40, 10) and release at (5,
            // 35) give x1 = 0, x2 = 40/16+1 = 3, y1 = 0 and y2 = 35/16+1 = 3, so a 3x3 block is
            // copied.
            int x1 = Math.Min(this.m_x1, this.m_x2) / m_pMapLayerData.GridSize.Width;
            int y1 = Math.Min(this.m_y1, this.m_y2) / m_pMapLayerData.GridSize.Height;

            int x2 = (Math.Max(this.m_x1, this.m_x2) / m_pMapLayerData.GridSize.Width) + 1;
            int y2 = (Math.Max(this.m_y1, this.m_y2) / m_pMapLayerData.GridSize.Height) + 1;
            int numChipX = x2 - x1;
            int numChipY = y2 - y1;

            // The block size and cells go into the shared manager. KsSetChipCmd later tiles this
            // buffer onto the active layer.
            KsMapDataManager pMapDataManager = KsMapDataManager.GetInstance();
            pMapDataManager.CopyChipNumX = numChipX;
            pMapDataManager.CopyChipNumY = numChipY;
            
            for (int y = 0; y < numChipY; y++)
            {
                for (int x = 0; x < numChipX; x++)
                {
                    // Each cell is read through the layer's GetAttribute, offset by the block's
                    // top-left cell, and only chip, type and attribute are copied.
                    pMapDataManager.GetCopyChip(x, y).Chip =
                        MapLayerData.GetAttribute(x1 + x, y1 + y).Chip;
                    pMapDataManager.GetCopyChip(x, y).Type =
                        MapLayerData.GetAttribute(x1 + x, y1 + y).Type;
                    pMapDataManager.GetCopyChip(x, y).Attribute =
                        MapLayerData.GetAttribute(x1 + x, y1 + y).Attribute;
                }
            }
        }
        #endregion

        #region draw
        /// <summary>
        /// Draws lines at each grid step from 0 across the whole picture box, and the +1 adds the
        /// line at the far edge. Example: a box 65 pixels wide with 16-pixel cells gets 65/16+1 = 5
        /// vertical lines, at x = 0, 16, 32, 48 and 64.
        /// </summary>
        void DrawGrid(Graphics _pGraphics)
        {
            Size gridSize = m_pMapLayerData.GridSize;
            if (gridSize.IsEmpty)
            {
                return;
            }

            int w = ChipPictureBox.Width;
            int h = ChipPictureBox.Height;
            int numGridX = (w / gridSize.Width) + 1;
            int numGridY = (h / gridSize.Height) + 1;

            for (int x = 0; x < numGridX; x++)
            {
                int nowx = x * gridSize.Width;
                _pGraphics.DrawLine(KsSettings.Instance.ChipWindowSetting.GridPen,
                    nowx, 0, nowx, h);
            }

            for (int y = 0; y < numGridY; y++)
            {
                int nowy = y * gridSize.Height;
                _pGraphics.DrawLine(KsSettings.Instance.ChipWindowSetting.GridPen,
                    0, nowy, w, nowy);
            }
        }

        /// <summary>
        /// In the NONE state it outlines the single cell under (m_x1, m_y1). Otherwise it snaps
        /// both stored corners to cell origins and spans from the smaller corner through the far
        /// cell. Example with 16-pixel cells: corners (40, 10) and (5, 35) become (32, 0) and (0,
        /// 32), which gives x = 0, y = 0, w = 32 + 16 = 48 and h = 48. MouseUp divides the snapped
        /// values again and gets the same cells.
        /// </summary>
        void DrawSelect(Graphics _pGraphics)
        {
            if (m_pMapLayerData.GridSize.IsEmpty)
            {
                return;
            }

            int x = 0;
            int y = 0;
            int w = this.m_pMapLayerData.GridSize.Width;
            int h = this.m_pMapLayerData.GridSize.Height;

            if (m_eAction == ksSELECT_ACTION.NONE)
            {
                x = this.m_x1 / m_pMapLayerData.GridSize.Width * m_pMapLayerData.GridSize.Width;
                y = this.m_y1 / m_pMapLayerData.GridSize.Height * m_pMapLayerData.GridSize.Height;
                w = this.m_pMapLayerData.GridSize.Width;
                h = this.m_pMapLayerData.GridSize.Height;
            } 
            else
            {
                this.m_x1 = this.m_x1 / m_pMapLayerData.GridSize.Width * m_pMapLayerData.GridSize.Width;
                this.m_y1 = this.m_y1 / m_pMapLayerData.GridSize.Height * m_pMapLayerData.GridSize.Height;
                this.m_x2 = this.m_x2 / m_pMapLayerData.GridSize.Width * m_pMapLayerData.GridSize.Width;
                this.m_y2 = this.m_y2 / m_pMapLayerData.GridSize.Height * m_pMapLayerData.GridSize.Height;
                x = Math.Min(this.m_x1, this.m_x2);
                y = Math.Min(this.m_y1, this.m_y2);
                w = Math.Abs(this.m_x1 - this.m_x2) + m_pMapLayerData.GridSize.Width;
                h = Math.Abs(this.m_y1 - this.m_y2) + m_pMapLayerData.GridSize.Height;
            }

            // The fill is drawn first and the outline second, so the border stays visible over the
            // fill.
            _pGraphics.FillRectangle(KsSettings.Instance.ChipWindowSetting.SelectBrush,
                x, y, w, h);
            _pGraphics.DrawRectangle(KsSettings.Instance.ChipWindowSetting.SelectPen,
                x, y, w, h);
        }

        /// <summary>
        /// Only marks the picture box for repaint. The drawing itself happens later in
        /// ChipPictureBox_Paint.
        /// </summary>
        public void RePaint()
        {
            ChipPictureBox.Invalidate();
        }

        /// <summary>
        /// Makes the picture box one pixel larger than the image so the last grid line fits, and
        /// centers it in the panel. On any axis where the image is larger than the panel, the box
        /// is pinned to 0 and the panel's AutoScroll provides scrolling. Example: a 128-wide image
        /// in a 192-wide panel gets left = 32.
        /// </summary>
        public void UpdateImage()
        {
            try
            {
                if (MapLayerData == null || MapLayerData.SrcImage == null)
                {
                    ChipPictureBox.SetBounds(0, 0, 0, 0);
                    return;
                }

                Image image = MapLayerData.SrcImage.Image;
                // When the source has no image, the bounds are left as they were, and the finally
                // block still repaints.
                if (image == null)
                {
                    return;
                }

                int imageW = image.Size.Width;
                int imageH = image.Size.Height;
           
                int w = (ChipPanel.Size.Width - imageW) / 2;
                int h = (ChipPanel.Size.Height - imageH) / 2;
                if (ChipPanel.Size.Width < imageW)
                {
                    w = 0;
                }
                if (ChipPanel.Size.Height < imageH)
                {
                    h = 0;
                }
                ChipPictureBox.SetBounds(w, h, imageW + 1, imageH + 1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                RePaint();
            }
        }

        /// <summary>
        /// Shows the cell of the last press point for the current layer. The stored point is not
        /// reset when the layer changes.
        /// </summary>
        private void UpdateStatusBar()
        {
            if (m_pMapLayerData == null)
            {
                ChipInfoLabel.Text = "";
                return;
            }

            int x = 0;
            int y = 0;

            if (!m_pMapLayerData.GridSize.IsEmpty)
            {
                x = this.m_x1 / m_pMapLayerData.GridSize.Width;
                y = this.m_y1 / m_pMapLayerData.GridSize.Height;
            }

            ChipInfoLabel.Text = "(" + x + ", " + y + ")";
        }
                #endregion
    }
}
