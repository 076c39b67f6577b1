/*
 * Modal dialog for editing the type and attribute values of each chip in the active layer's source
 * image. On load it clones the layer, and all edits go to that clone. A click on the picture
 * selects a grid cell and fills the two spinners, and spinner changes write back into the clone's
 * cell. OK copies the clone's attribute table into the layer and then gives every placed map chip
 * the type and attribute of its tile. Cancel closes without copying, so the layer keeps its old
 * values.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

#region 名前空間
namespace KsMapEditor
{
    #region KsAttributeFormクラス
    public partial class KsAttributeForm : Form
    {
        #region メンバ変数
        /// <summary>
        /// Blocks until the dialog closes, then disposes it.
        /// </summary>
        public static void CreateDialog()
        {
            KsAttributeForm pAttributeForm = new KsAttributeForm();
            pAttributeForm.ShowDialog();
            pAttributeForm.Dispose();
        }

        KsMapLayerData m_pMapLayerData = null;  // マップレイヤーデータ
        /// <summary>
        /// Edits go only here until OK, so closing by any other path leaves the layer unchanged.
        /// </summary>
        KsMapLayerData m_pCloneData = null;     // コピーデータ

        /// <summary>
        /// These are grid cell indices, not pixels, and start at the top-left cell until the first
        /// click.
        /// </summary>
        int m_chipX = 0;    // 選択中のチップX座標
        int m_chipY = 0;    // 選択中のチップY座標
        #endregion

        #region フォームイベント
        // 初期化
        public KsAttributeForm()
        {
            InitializeComponent();
        }

        // ロード時
        private void KsAttributeForm_Load(object sender, EventArgs e)
        {
            KsMapDataManager pMapDataMgr = KsMapDataManager.GetInstance();

            m_pMapLayerData = pMapDataMgr.ActiveLayer;
            // With no active layer, both data fields stay null and every handler returns early.
            if (m_pMapLayerData == null)
            {
                return;
            }

            m_pCloneData = m_pMapLayerData.Clone();

            AttributePictureBox.Width = m_pMapLayerData.SrcImage.Image.Width + 1;
            AttributePictureBox.Height = m_pMapLayerData.SrcImage.Image.Height + 1;

        }
        #endregion

        #region ピクチャボックスイベント
        // グリッド描画
        private void DrawGrid(Graphics pGraphics)
        {
            // With the grid turned off, the selection highlight and the numbers are hidden too.
            if ( KsSettings.Instance.MainWindowSetting.GridShow == false)
            {
                return;
            }

            Size size = m_pMapLayerData.GridSize;
            if (size.IsEmpty)
            {
                // グリッドが設定されていないときは、マスク表示しない
                return;
            }

            int w = AttributePictureBox.Width;
            int h = AttributePictureBox.Height;
            // One more than the number of whole cells, so that the closing edge line is drawn.
            int xnum = (w / size.Width) + 1;
            int ynum = (h / size.Height) + 1;
            
            int x, y;

            for (int i = 0; i < xnum; i++)
            {
                x = i * size.Width;
                pGraphics.DrawLine(KsSettings.Instance.MainWindowSetting.GridPen, x, 0, x, h);
            }
            for (int i = 0; i < ynum; i++)
            {
                y = i * size.Height;
                pGraphics.DrawLine(KsSettings.Instance.MainWindowSetting.GridPen, 0, y, w, y);
            }

            // 選択されているチップの反転
            pGraphics.DrawRectangle(KsSettings.Instance.MainWindowSetting.SelectPen, (m_chipX * size.Width), (m_chipY * size.Height), size.Width, size.Height);
            // The fill is drawn over the outline to tint the selected cell.
            pGraphics.FillRectangle( KsSettings.Instance.MainWindowSetting.SelectBrush, (m_chipX * size.Width), (m_chipY * size.Height), size.Width, size.Height);
            
            // 属性文字
            Font pFont = new Font("ＭＳ Ｐ ゴシック", 9);

            // Draws the type in the cell's top-left corner and the attribute 18 pixels above the
            // cell's bottom edge.
            for (int j = 0; j < ynum; j++)
            {
                for (int i = 0; i < xnum; i++)
                {
                    Int16 type = m_pCloneData.GetAttribute(i, j).Type;
                    Int16 attribute = m_pCloneData.GetAttribute(i, j).Attribute;

                    // タイプ
                    pGraphics.DrawString(type.ToString(), pFont, Brushes.Aqua, new PointF(i * size.Width, j * size.Height));
                    
                    // 属性
                    pGraphics.DrawString(attribute.ToString(), pFont, Brushes.Yellow, new PointF(i * size.Width, ((j + 1) * size.Height) - 18));
                }
            }
            // The font is created and disposed on every paint.
            pFont.Dispose();

        }
        // ペイント
        private void AttributePictureBox_Paint(object sender, PaintEventArgs e)
        {
            if (m_pMapLayerData == null)
            {
                return;
            }

            try
            {
                Graphics pGraphics = e.Graphics;
                pGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                pGraphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.None;
                // Nearest-neighbour scaling, with no smoothing or offset, keeps the tile pixels
                // sharp.
                pGraphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;

                m_pMapLayerData.SrcImage.Draw(pGraphics);
                DrawGrid(pGraphics);
            }
            catch ( Exception ex )
            {
                // Any drawing error is shown in a message box and can come back on each repaint.
                MessageBox.Show(ex.Message);
            }
        }        
        // クリック時
        private void AttributePictureBox_MouseClick(object sender, MouseEventArgs e)
        {
            // An empty grid size would cause a division by zero below.
            if (m_pCloneData == null || m_pCloneData.GridSize.IsEmpty)
            {
                return;
            }

            // For example, a click at (70, 40) with a 32×32 grid selects cell (2, 1).
            m_chipX = e.X / m_pCloneData.GridSize.Width;
            m_chipY = e.Y / m_pCloneData.GridSize.Height;

            AttributePictureBox.Invalidate();

            // 現在の属性をセット
            Int16 type = m_pCloneData.GetAttribute(m_chipX, m_chipY).Type;
            Int16 attribute = m_pCloneData.GetAttribute(m_chipX, m_chipY).Attribute;
            // The cell is set before the spinners. Setting Value raises ValueChanged, which writes
            // the same value back to this cell. Stored values are expected to lie in the spinners'
            // 0–255 range.
            TypeNumericUpDown.Value = type;
            AttributeNumericUpDown.Value = attribute;
        }
        #endregion

        #region コントロールイベント
        // チップタイプ変更
        private void TypeNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (m_pCloneData == null)
            {
                return;
            }

            // A spinner value of 0–255 always fits in Int16.
            m_pCloneData.GetAttribute(m_chipX, m_chipY).Type = Decimal.ToInt16(TypeNumericUpDown.Value);
            AttributePictureBox.Invalidate();
        }
        // チップ属性変更
        private void AttributeNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (m_pCloneData == null)
            {
                return;
            }

            m_pCloneData.GetAttribute(m_chipX, m_chipY).Attribute = Decimal.ToInt16(AttributeNumericUpDown.Value);
            AttributePictureBox.Invalidate();
        }
        // OKボタン
        private void OKBtn_Click(object sender, EventArgs e)
        {
            if ( m_pMapLayerData == null)
            {
                return;
            }

            // Copies the edited tile attribute table into the real layer before the map cells are
            // updated from the clone.
            m_pMapLayerData.CopyAttribute(m_pCloneData);

            // 当たり判定も変更
            for (int j = 0; j < m_pMapLayerData.MapSize.Height; j++)
            {
                for (int i = 0; i < m_pMapLayerData.MapSize.Width; i++)
                {
                    // Chip values of zero or below are skipped and keep their own type and
                    // attribute.
                    Int16 chip = m_pMapLayerData.GetChip(i, j).Chip;
                    if ( chip <= 0)
                    {
                        continue;
                    }
                    // Looks up the tile by its chip value, not by cell position, so every cell
                    // that uses the same tile gets the same values.
                    m_pMapLayerData.GetChip(i, j).Type = m_pCloneData.GetAttribute(chip).Type;
                    m_pMapLayerData.GetChip(i, j).Attribute = m_pCloneData.GetAttribute(chip).Attribute;

                }
            }
            
            Close();
        }
        #endregion


    }
    #endregion

}
#endregion
