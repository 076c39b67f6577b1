/*
 * A single tool window that draws a layer's offscreen image scaled to fit. Static methods create,
 * return and dispose one shared instance. Create stores the parent form before showing the window,
 * and setting MapLayerData stores the layer and requests a repaint. When the user closes the
 * window and a parent is set, the close is cancelled and handed to the main form's
 * MinimapToolStripMenuItem_CheckChange.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

#region 名前空間
namespace KsMapEditor
{
    #region KsMiniMapFormクラス
    public partial class KsMiniMapForm : Form
    {
        #region メンバ変数
        /// <summary>
        /// The shared instance. After DestroyInstance clears it, the next CreateInstance builds a
        /// new form.
        /// </summary>
        static KsMiniMapForm s_pInstance = null;
        KsMapLayerData m_pMapLayerData = null;           // マップレイヤーデータ
        System.Windows.Forms.Form m_pParentForm = null;  // 親フォーム
        #endregion

        #region インスタンス管理
        /// <summary>
        /// Repeated calls return the same form.
        /// </summary>
        public static KsMiniMapForm CreateInstance()
        {
            if (s_pInstance == null)
            {
                s_pInstance = new KsMiniMapForm();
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

        /// <summary>
        /// Returns null before CreateInstance or after DestroyInstance.
        /// </summary>
        public static KsMiniMapForm GetInstance()
        {
            return s_pInstance;
        }
        #endregion

        #region コンストラクタ
        public KsMiniMapForm()
        {
            InitializeComponent();
        }
        #endregion

        #region プロパティ
        public KsMapLayerData MapLayerData
        {
            get { return m_pMapLayerData; }
            set
            {
                m_pMapLayerData = value;
                RePaint();
            }
        }
        #endregion

        #region クラスメソッド
        // ロード時
        private void KsMiniMapForm_Load(object sender, EventArgs e)
        {
            int x = 0;
            int y = 0;

            // 初期表示位置を親フォームの左上
            if (m_pParentForm != null)
            {
                // Puts the window 6 pixels left of the parent. For example, parent Left 500 and
                // this Width 220 give x = 274. With no parent it opens at (0, 0).
                x = m_pParentForm.Left - this.Width - 6;
                y = m_pParentForm.Top + 6;
            }
            Location = new Point(x, y);

        }

        public static void Create(Form pParentForm)
        {

            KsMiniMapForm form = CreateInstance();
            // This must be set before Show, because the Load handler reads it to place the window.
            form.m_pParentForm = pParentForm;
            form.Show();

        }

        // フォーム閉じる時
        private void KsMiniMapForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close by the user is intercepted; closes for other reasons go ahead.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                if (m_pParentForm != null)
                {
                    e.Cancel = true;

                    // The parent is expected to be a KsMainForm, or this cast throws.
                    KsMainForm pMainform = (KsMainForm)m_pParentForm;
                    pMainform.MinimapToolStripMenuItem_CheckChange();
                }
            }
        }

        // 再描画登録
        public void RePaint()
        {
            MiniMapPictureBox.Invalidate();
        }
        // ペイント
        private void MiniMapPictureBox_Paint(object sender, PaintEventArgs e)
        {
            // Nothing is drawn, so only the picture box's SteelBlue background shows.
            if (m_pMapLayerData == null || m_pMapLayerData.Offscreen == null)
            {
                return;
            }

            // A layer whose View flag is off is left blank.
            if (m_pMapLayerData.View)
            {

                    // Stretches the whole image to the picture box size and doesn't keep its
                    // aspect ratio.
                    e.Graphics.DrawImage(
                     m_pMapLayerData.Offscreen.Image,
                     new Rectangle(0, 0, MiniMapPictureBox.Width, 	// x,y,width,height
                         MiniMapPictureBox.Height),
                     0, 0,
                     m_pMapLayerData.Offscreen.Image.Width,
                     m_pMapLayerData.Offscreen.Image.Height,
                     GraphicsUnit.Pixel);
            }

        }
        #endregion
    }
    #endregion

}
#endregion
