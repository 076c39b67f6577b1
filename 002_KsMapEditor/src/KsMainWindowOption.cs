using System;
using KsAPI.Forms;

namespace KsMapEditor
{
    public partial class KsMainWindowOption : KsOptionsPanel
    {
        #region 関数メソッド

        public KsMainWindowOption()
        {
            InitializeComponent();
        }

        #region コントロールイベント

        private void GridLineColorBtn_Click(object sender, EventArgs e)
        {
        }

        private void SelectLineColorBtn_Click(object sender, EventArgs e)
        {
        }

        private void SelectBrushColorBtn_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #endregion
    }
}
