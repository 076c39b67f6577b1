/*
 * Options panel for the main window. It shows the grid pen, selection pen, selection brush and
 * clear colour from KsSettings.Instance.MainWindowSetting, lets the user pick colours through one
 * shared colour dialog and line styles through combo boxes, and writes the choices back to the
 * shared setting objects only when SaveSettings is called.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using KsAPI.Forms;

namespace KsMapEditor
{
    public partial class KsMainWindowOption : KsOptionsPanel
    {
        #region 関数メソッド

        // ラインスタイルの選択肢(ライン、破線、点線)
        private static readonly DashStyle[] s_pDashStyles = { DashStyle.Solid, DashStyle.Dash, DashStyle.Dot };

        public KsMainWindowOption()
        {
            InitializeComponent();

            // 現在の設定を表示する
            KsMainWindowSetting pSetting = KsSettings.Instance.MainWindowSetting;
            // Alpha is forced to 255 so each button shows the full colour; the clear brush
            // default, for one, has alpha 0.
            GridLineColorBtn.BackColor = Color.FromArgb(255, pSetting.GridPen.Color);
            // Positions in s_pDashStyles match the combo item order; a pen style outside that
            // array, such as DashDot, gives IndexOf -1, which is clamped to 0 so Solid is shown.
            GridLineStyleComboBox.SelectedIndex = Math.Max(Array.IndexOf(s_pDashStyles, pSetting.GridPen.DashStyle), 0);
            SelectLineColorBtn.BackColor = Color.FromArgb(255, pSetting.SelectPen.Color);
            SelectLineStyleComboBox.SelectedIndex = Math.Max(Array.IndexOf(s_pDashStyles, pSetting.SelectPen.DashStyle), 0);
            SelectBrushColorBtn.BackColor = Color.FromArgb(255, pSetting.SelectBrush.Color);
            ClearColorBtn.BackColor = Color.FromArgb(255, pSetting.ClearBrush.Color);
        }

        /// <summary>
        /// 表示中の設定をKsSettingsに保存する(ブラシは元の透明度のまま)
        /// </summary>
        public void SaveSettings()
        {
            KsMainWindowSetting pSetting = KsSettings.Instance.MainWindowSetting;
            pSetting.GridPen.Color = GridLineColorBtn.BackColor;
            // The constructor always selects an index from 0 to 2, so this lookup stays in range.
            pSetting.GridPen.DashStyle = s_pDashStyles[GridLineStyleComboBox.SelectedIndex];
            pSetting.SelectPen.Color = SelectLineColorBtn.BackColor;
            pSetting.SelectPen.DashStyle = s_pDashStyles[SelectLineStyleComboBox.SelectedIndex];
            // Keeps the stored alpha and takes only RGB from the button: alpha 128 with a pure red
            // button gives (128, 255, 0, 0). The pens above take the opaque button colour.
            pSetting.SelectBrush.Color = Color.FromArgb(pSetting.SelectBrush.Color.A, SelectBrushColorBtn.BackColor);
            pSetting.ClearBrush.Color = Color.FromArgb(pSetting.ClearBrush.Color.A, ClearColorBtn.BackColor);
        }

        // 色を選んでボタンに表示する
        private void SelectColor(Button pButton)
        {
            // The dialog opens on the button's current colour; Cancel leaves the button unchanged.
            SelectColorDialog.Color = pButton.BackColor;
            if (SelectColorDialog.ShowDialog() == DialogResult.OK)
            {
                pButton.BackColor = SelectColorDialog.Color;
            }
        }

        #region コントロールイベント

        private void GridLineColorBtn_Click(object sender, EventArgs e)
        {
            SelectColor(GridLineColorBtn);
        }

        private void SelectLineColorBtn_Click(object sender, EventArgs e)
        {
            SelectColor(SelectLineColorBtn);
        }

        private void SelectBrushColorBtn_Click(object sender, EventArgs e)
        {
            SelectColor(SelectBrushColorBtn);
        }

        private void ClearColorBtn_Click(object sender, EventArgs e)
        {
            SelectColor(ClearColorBtn);
        }
        #endregion

        #endregion
    }
}
