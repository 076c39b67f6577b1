/*
 * Modal dialog that adds a tile layer to the current map. The user enters a name, picks an image
 * file, and sets the cell size and the map size. OK builds a KsMapLayerData, loads its image, adds
 * the layer to the map held by KsMapDataManager, and makes it the active layer. Any failure leaves
 * the dialog open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using KsAPI.KsGarphics;

namespace KsMapEditor
{
    public class KsCreateMapLayerForm : Form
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
            this.LayerNameLabel = new System.Windows.Forms.Label();
            this.LayerNameTextBox = new System.Windows.Forms.TextBox();
            this.ImageNameLabel = new System.Windows.Forms.Label();
            this.ImageNameTextBox = new System.Windows.Forms.TextBox();
            this.ImageBrowseBtn = new System.Windows.Forms.Button();
            this.GridSizeLabel = new System.Windows.Forms.Label();
            this.GridWidthNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.GridHeightNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.MapSizeLabel = new System.Windows.Forms.Label();
            this.MapWidthNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.MapHeightNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.OKBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.ImageOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.GridWidthNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridHeightNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MapWidthNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MapHeightNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // LayerNameLabel
            // 
            this.LayerNameLabel.AutoSize = true;
            this.LayerNameLabel.Location = new System.Drawing.Point(12, 15);
            this.LayerNameLabel.Name = "LayerNameLabel";
            this.LayerNameLabel.Text = "レイヤー名";
            // 
            // LayerNameTextBox
            // 
            this.LayerNameTextBox.Location = new System.Drawing.Point(120, 12);
            this.LayerNameTextBox.Name = "LayerNameTextBox";
            this.LayerNameTextBox.Size = new System.Drawing.Size(220, 22);
            this.LayerNameTextBox.TabIndex = 0;
            // 
            // ImageNameLabel
            // 
            this.ImageNameLabel.AutoSize = true;
            this.ImageNameLabel.Location = new System.Drawing.Point(12, 47);
            this.ImageNameLabel.Name = "ImageNameLabel";
            this.ImageNameLabel.Text = "画像データ";
            // 
            // ImageNameTextBox
            // 
            this.ImageNameTextBox.Location = new System.Drawing.Point(120, 44);
            this.ImageNameTextBox.Name = "ImageNameTextBox";
            this.ImageNameTextBox.Size = new System.Drawing.Size(180, 22);
            this.ImageNameTextBox.TabIndex = 1;
            // 
            // ImageBrowseBtn
            // 
            this.ImageBrowseBtn.Location = new System.Drawing.Point(306, 43);
            this.ImageBrowseBtn.Name = "ImageBrowseBtn";
            this.ImageBrowseBtn.Size = new System.Drawing.Size(34, 24);
            this.ImageBrowseBtn.TabIndex = 2;
            this.ImageBrowseBtn.Text = "...";
            this.ImageBrowseBtn.Click += new System.EventHandler(this.ImageBrowseBtn_Click);
            // 
            // GridSizeLabel
            // 
            this.GridSizeLabel.AutoSize = true;
            this.GridSizeLabel.Location = new System.Drawing.Point(12, 79);
            this.GridSizeLabel.Name = "GridSizeLabel";
            this.GridSizeLabel.Text = "グリッドサイズ";
            // 
            // GridWidthNumericUpDown
            // 
            this.GridWidthNumericUpDown.Location = new System.Drawing.Point(120, 76);
            this.GridWidthNumericUpDown.Maximum = new decimal(new int[] { 1024, 0, 0, 0 });
            this.GridWidthNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.GridWidthNumericUpDown.Name = "GridWidthNumericUpDown";
            this.GridWidthNumericUpDown.Size = new System.Drawing.Size(105, 22);
            this.GridWidthNumericUpDown.TabIndex = 3;
            this.GridWidthNumericUpDown.Value = new decimal(new int[] { 32, 0, 0, 0 });
            // 
            // GridHeightNumericUpDown
            // 
            this.GridHeightNumericUpDown.Location = new System.Drawing.Point(235, 76);
            this.GridHeightNumericUpDown.Maximum = new decimal(new int[] { 1024, 0, 0, 0 });
            this.GridHeightNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.GridHeightNumericUpDown.Name = "GridHeightNumericUpDown";
            this.GridHeightNumericUpDown.Size = new System.Drawing.Size(105, 22);
            this.GridHeightNumericUpDown.TabIndex = 4;
            this.GridHeightNumericUpDown.Value = new decimal(new int[] { 32, 0, 0, 0 });
            // 
            // MapSizeLabel
            // 
            this.MapSizeLabel.AutoSize = true;
            this.MapSizeLabel.Location = new System.Drawing.Point(12, 111);
            this.MapSizeLabel.Name = "MapSizeLabel";
            this.MapSizeLabel.Text = "マップサイズ";
            // 
            // MapWidthNumericUpDown
            // 
            this.MapWidthNumericUpDown.Location = new System.Drawing.Point(120, 108);
            this.MapWidthNumericUpDown.Maximum = KsMapLayerData.MapChipNumXMax;
            this.MapWidthNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.MapWidthNumericUpDown.Name = "MapWidthNumericUpDown";
            this.MapWidthNumericUpDown.Size = new System.Drawing.Size(105, 22);
            this.MapWidthNumericUpDown.TabIndex = 5;
            this.MapWidthNumericUpDown.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // MapHeightNumericUpDown
            // 
            this.MapHeightNumericUpDown.Location = new System.Drawing.Point(235, 108);
            this.MapHeightNumericUpDown.Maximum = KsMapLayerData.MapChipNumYMax;
            this.MapHeightNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.MapHeightNumericUpDown.Name = "MapHeightNumericUpDown";
            this.MapHeightNumericUpDown.Size = new System.Drawing.Size(105, 22);
            this.MapHeightNumericUpDown.TabIndex = 6;
            this.MapHeightNumericUpDown.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // OKBtn
            // 
            this.OKBtn.Location = new System.Drawing.Point(160, 145);
            this.OKBtn.Name = "OKBtn";
            this.OKBtn.Size = new System.Drawing.Size(85, 28);
            this.OKBtn.TabIndex = 7;
            this.OKBtn.Text = "OK";
            this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(255, 145);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(85, 28);
            this.CancelBtn.TabIndex = 8;
            this.CancelBtn.Text = "キャンセル";
            // 
            // ImageOpenFileDialog
            // 
            this.ImageOpenFileDialog.Filter = "画像ファイル|*.bmp;*.png;*.jpg;*.jpeg;*.gif;*.tga|すべてのファイル|*.*";
            // 
            // KsCreateMapLayerForm
            // 
            this.AcceptButton = this.OKBtn;
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new System.Drawing.Size(354, 186);
            this.Controls.Add(this.LayerNameLabel);
            this.Controls.Add(this.LayerNameTextBox);
            this.Controls.Add(this.ImageNameLabel);
            this.Controls.Add(this.ImageNameTextBox);
            this.Controls.Add(this.ImageBrowseBtn);
            this.Controls.Add(this.GridSizeLabel);
            this.Controls.Add(this.GridWidthNumericUpDown);
            this.Controls.Add(this.GridHeightNumericUpDown);
            this.Controls.Add(this.MapSizeLabel);
            this.Controls.Add(this.MapWidthNumericUpDown);
            this.Controls.Add(this.MapHeightNumericUpDown);
            this.Controls.Add(this.OKBtn);
            this.Controls.Add(this.CancelBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KsCreateMapLayerForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "レイヤー追加";
            ((System.ComponentModel.ISupportInitialize)(this.GridWidthNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridHeightNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MapWidthNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MapHeightNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label LayerNameLabel;
        private System.Windows.Forms.TextBox LayerNameTextBox;
        private System.Windows.Forms.Label ImageNameLabel;
        private System.Windows.Forms.TextBox ImageNameTextBox;
        private System.Windows.Forms.Button ImageBrowseBtn;
        private System.Windows.Forms.Label GridSizeLabel;
        private System.Windows.Forms.NumericUpDown GridWidthNumericUpDown;
        private System.Windows.Forms.NumericUpDown GridHeightNumericUpDown;
        private System.Windows.Forms.Label MapSizeLabel;
        private System.Windows.Forms.NumericUpDown MapWidthNumericUpDown;
        private System.Windows.Forms.NumericUpDown MapHeightNumericUpDown;
        private System.Windows.Forms.Button OKBtn;
        private System.Windows.Forms.Button CancelBtn;
        private System.Windows.Forms.OpenFileDialog ImageOpenFileDialog;

        public static void CreateDialog()
        {
            KsCreateMapLayerForm pForm = new KsCreateMapLayerForm();
            pForm.ShowDialog();
            pForm.Dispose();
        }

        public KsCreateMapLayerForm()
        {
            InitializeComponent();
        }

        // 画像ファイルの選択
        private void ImageBrowseBtn_Click(object sender, EventArgs e)
        {
            // The path is copied only when the file dialog returns OK; cancelling keeps the
            // current text.
            if (ImageOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                ImageNameTextBox.Text = ImageOpenFileDialog.FileName;
            }
        }

        // レイヤーを作成して追加する
        private void OKBtn_Click(object sender, EventArgs e)
        {
            // OKBtn has no DialogResult, so returning here keeps the dialog open for the user to
            // correct the name.
            if (LayerNameTextBox.Text == string.Empty)
            {
                MessageBox.Show("レイヤー名を入力してください。");
                return;
            }

            KsMapLayerData pMapLayerData = new KsMapLayerData();
            pMapLayerData.LayerName = LayerNameTextBox.Text;
            pMapLayerData.ImageName = ImageNameTextBox.Text;
            // The casts lose nothing, because the spinners hold whole numbers: 1 to 1024 for cells
            // (default 32), and 1 to the layer's chip-count maximums for the map (default 10).
            pMapLayerData.GridSize = new Size((int)GridWidthNumericUpDown.Value, (int)GridHeightNumericUpDown.Value);
            pMapLayerData.MapSize = new Size((int)MapWidthNumericUpDown.Value, (int)MapHeightNumericUpDown.Value);

            // Loads from the path just stored on the layer. A null result aborts without adding
            // the layer and keeps the dialog open.
            KsImage pSrcImage = KsImage.KsLoadImage(pMapLayerData.ImageName);
            if (pSrcImage == null)
            {
                return;
            }
            pMapLayerData.SrcImage = pSrcImage;
            // The offscreen image is sized from the layer's Width and Height. It is cleared with
            // alpha 0, which gives a fully transparent fill.
            pMapLayerData.Offscreen = new KsImage(pMapLayerData.Width, pMapLayerData.Height);
            pMapLayerData.Offscreen.Clear(Color.FromArgb(0, 70, 130, 180));

            // The layer is added to the map before it becomes active, and then the main window
            // title is flagged for an update.
            KsMapDataManager.GetInstance().MapData.AddLayer(pMapLayerData);
            KsMapDataManager.GetInstance().ActiveLayer = pMapLayerData;
            KsMainForm.GetInstance().IsTitleUpdate = true;
            // Setting DialogResult closes the modal dialog. This line is reached only after the
            // layer has been added.
            DialogResult = DialogResult.OK;
        }
    }
}
