/*
 * Drives the main window of the tile map editor. It owns the map picture box and turns mouse
 * presses, drags and releases over it into grid-aligned cell rectangles. Those rectangles go to
 * the undo/redo manager as chip-setting commands. Painting draws every layer of the shared map
 * data, then the optional grid, then the selection rectangle, all from the same drag fields that
 * the mouse handlers update. A single instance is kept in a static field, and its Load handler
 * must run before anything touches the title, because the title is built from KsMapDataManager's
 * map name. Menu items and toolbar buttons for grid, eraser, undo and redo are kept in step, and
 * settings are written back only when the user confirms closing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;
using KsAPI;
using GarvaRia;

namespace KsMapEditor
{
    /// <summary>
    /// メインウインドウ
    /// </summary>
    public partial class KsMainForm : Form
    {
        /// <summary>
        /// Selection state used when painting. NONE draws a single hover cell at the cursor, DRAG
        /// is set while the left button moves, and CLICK marks a Shift+left press. DRAG and CLICK
        /// both draw the rectangle spanned by both corners.
        /// </summary>
        private enum ksSELECT_ACTION { NONE, DRAG, CLICK }
        /// <summary>
        /// インスタンス
        /// </summary>
        private static KsMainForm s_pInstance = null;
        /// <summary>
        /// マップレイヤーデータ
        /// </summary>
        private KsMapLayerData m_pMapLayerData = null;
        /// <summary>
        /// 選択アクション
        /// </summary>
        private ksSELECT_ACTION m_eAction = ksSELECT_ACTION.NONE;
        /// <summary>
        /// 開く・保存ダイアログのエディタ自身のファイルの種類の数(これより後ろはプラグインの種類)
        /// </summary>
        private int m_nOpenFilterNum = 0;
        private int m_nSaveFilterNum = 0;
        /// <summary>
        /// ドラッグ情報
        /// </summary>
        private int m_x1 = 0;
        /// <summary>
        /// m_x1/m_y1 are the anchor corner of the selection and m_x2/m_y2 the moving corner, in
        /// picture-box pixels. The mouse handlers write raw positions, and DrawSelect snaps them
        /// down to cell origins while a drag or Shift-click is active.
        /// </summary>
        private int m_y1 = 0;
        private int m_x2 = 0;
        private int m_y2 = 0;
        /// <summary>
        /// Holds the chip-setting commands. It is replaced whole through UndoRedoManager and
        /// cleared whenever the current layer is assigned.
        /// </summary>
        private KsUndoRedoManager m_pUndoRedoManager = new KsUndoRedoManager();
        /// <summary>
        /// アンドゥリドゥマネージャーの取得と設定
        /// </summary>
        public KsUndoRedoManager UndoRedoManager
        {
            get { return m_pUndoRedoManager; }
            set { m_pUndoRedoManager = value; }
        }
        /// <summary>
        /// アンドゥリドゥをクリアする
        /// </summary>
        public void ClearUndoRedo()
        {
            // The history is emptied first, then both the toolbar and menu copies of undo and redo
            // are disabled, since nothing is left to step through. The fresh history keeps at most
            // the number of commands that the settings give.
            UndoRedoManager.ClearUndoRedo();
            UndoRedoManager.BufferSize = KsSettings.Instance.UndoRedoBufferSize;
            UndoToolStripButton.Enabled = false;
            UndoToolStripMenuItem.Enabled = false;
            RedoToolStripButton.Enabled = false;
            RedoToolStripMenuItem.Enabled = false;
        }
        /// <summary>
        /// 更新状態の取得と設定
        /// </summary>
        private bool m_bTitleUpdate = false;
        /// <summary>
        /// Marks the map as changed since it was opened. Every write also rebuilds the window
        /// title, so KsMapDataManager must already exist; the Load handler creates it before the
        /// first write.
        /// </summary>
        public bool IsTitleUpdate
        {
            set
            {
                m_bTitleUpdate = value;
                UpdateTitle(m_bTitleUpdate);
            }
            get { return m_bTitleUpdate; }
        }
        /// <summary>
        /// マップレイヤーデータの取得と設定
        /// </summary>
        public KsMapLayerData MapLayerData
        {
            set
            {
                m_pMapLayerData = value;
                // A null layer disables attribute editing and shrinks the picture box to nothing,
                // so no map area shows. Otherwise the box takes the layer's pixel size, and the
                // panel's AutoScroll lets it scroll; a layer without an image has no attributes
                // to edit.
                if (m_pMapLayerData == null)
                {
                    AddAttributeToolStripMenuItem.Enabled = false;
                    MapPictureBox.SetBounds(0, 0, 0, 0);
                }
                else
                {
                    AddAttributeToolStripMenuItem.Enabled = (m_pMapLayerData.SrcImage != null);
                    MapPictureBox.Width = m_pMapLayerData.Width;
                    MapPictureBox.Height = m_pMapLayerData.Height;
                }
                // Every assignment, even of the same layer or of null, wipes the undo history and
                // schedules a repaint.
                ClearUndoRedo();
                RePaint();
            }
            get { return m_pMapLayerData; }
        }
        /// <summary>
        /// 最後にクリックしたマップのセル
        /// </summary>
        public Point SelectCell
        {
            get { return new Point(m_x1 / m_pMapLayerData.GridSize.Width, m_y1 / m_pMapLayerData.GridSize.Height); }
        }
        /// <summary>
        /// プラグインを読みこむ
        /// </summary>
        private void LoadPlugins()
        {
            try
            {
                // The plugin manager is created with this form. Each plugin's Filter text is
                // appended to the matching file dialog's Filter, so plugins add file types to Open
                // and Save as.
                m_nOpenFilterNum = MapOpenFileDialog.Filter.Split('|').Length / 2;
                m_nSaveFilterNum = MapSaveFileDialog.Filter.Split('|').Length / 2;
                GarvaRiaManager pManager = GarvaRiaManager.CreateInstance(this );
                foreach (IPlugin pPlugin in pManager.Plugins)
                {
                    // Type strings are compared exactly as spelled. A plugin with any other Type
                    // is loaded but adds no filter.
                    if (pPlugin.Type == "Expoter")
                    {
                        MapSaveFileDialog.Filter += pPlugin.Filter;

                    }
                    else if (pPlugin.Type == "Inpoter")
                    {
                        MapOpenFileDialog.Filter += pPlugin.Filter;
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure while loading plugins is reported once, and the editor carries on
                // with the filters added so far.
                MessageBox.Show(e.Message);
            }
        }
        /// <summary>
        /// 初期化
        /// </summary>
        public KsMainForm()
        {
            // Only builds the controls. Settings, plugins and side windows are set up later in
            // KsMainForm_Load.
            InitializeComponent();
        }
        /// <summary>
        /// メインフォームインスタンスを生成する
        /// </summary>
        /// <returns>KsMainForm</returns>
        public static KsMainForm CreateInstance()
        {
            // Lazy singleton: the first call builds the form, and later calls return that same
            // object until DestroyInstance runs.
            if (s_pInstance == null)
            {
                s_pInstance = new KsMainForm();
            }
            return s_pInstance;
        }
        /// <summary>
        /// メインフォームインスタンスを破棄する
        /// </summary>
        public static void DestroyInstance()
        {
            if (s_pInstance != null)
            {
                // The field is cleared after disposing, so a later CreateInstance builds a fresh
                // form.
                s_pInstance.Dispose();
                s_pInstance = null;
            }
        }
        /// <summary>
        /// メインフォームインスタンスを取得
        /// </summary>
        /// <returns></returns>
        public static KsMainForm GetInstance()
        {
            // Returns null before CreateInstance or after DestroyInstance.
            return s_pInstance;
        }
        /// <summary>
        /// 新規マップ作成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NewMapCreateMenuItem_Click(object sender, EventArgs e)
        {
           // Creating a new map goes through a Yes/No confirmation first; on No nothing changes.
           DialogResult result = MessageBox.Show("現在のマップを閉じて新規マップを作成しますがよろしいですか？",
                "新規マップ作成", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
           if (DialogResult.Yes == result)
           {
               // Building the new map itself is left to KsNewProjectCreateForm's dialog.
               KsNewProjectCreateForm.CreateDialog();
           }
        }
        /// <summary>
        /// メインフォーム初期化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KsMainForm_Load(object sender, EventArgs e)
        {
            // Order matters here. Settings are loaded before anything reads KsSettings.Instance,
            // and the map data manager must exist before IsTitleUpdate is set at the end, because
            // the title reads its map name.
            KsSettings.LoadFromXmlFile();
            LoadPlugins();
            KsMapDataManager.CreateInstance();
            // Each side window is created with this form and then registered as owned. Owned forms
            // stay in front of the main window and are minimized and closed with it.
            KsChipForm.Create(this);
            KsPropertyForm.Create(this);
            KsMiniMapForm.Create(this);
            KsLayerListForm.Create(this);
            AddOwnedForm(KsChipForm.GetInstance());
            AddOwnedForm(KsPropertyForm.GetInstance());
            AddOwnedForm(KsMiniMapForm.GetInstance());
            AddOwnedForm(KsLayerListForm.GetInstance());
            // Writes the first title through the property setter, with no changed mark.
            IsTitleUpdate = false;
        }
        private void UpdateTitle(bool bUpdate )
        {
            // The title is the map name, or an untitled placeholder when the name is empty, then
            // the changed mark when bUpdate is true, then the editor name. For example, a changed
            // map named field gives field(更新) - KSマップエディタ.
            if (KsMapDataManager.GetInstance().MapData.MapName != string.Empty)
            {
                Text = KsMapDataManager.GetInstance().MapData.MapName;
            }
            else
            {
                Text = "(無題)";
            }
            if (bUpdate == true)
            {
                Text += "(更新)";
            }
               Text += " - KSマップエディタ";
        }
        /// <summary>
        ///バージョン情報ダイアログを生成する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VersionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            KsAboutBoxForm.CreateDialog();
        }
        /// <summary>
        ///　マップレイヤー追加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddLayerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            KsCreateMapLayerForm.CreateDialog();
        }
        /// <summary>
        /// エディタ終了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QuitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so quitting from the menu also asks for confirmation.
            Close();
        }
        /// <summary>
        /// グリッド描画
        /// </summary>
        /// <param name="_pGraphics">描画先Graphics</param>
        private void DrawGrid(Graphics _pGraphics)
        {
            // Nothing is drawn when the grid is switched off in settings, or when the layer's grid
            // size is Size.Empty with both dimensions zero.
            if (KsSettings.Instance.MainWindowSetting.GridShow == false )
            {
                return;
            }
            Size GridSize = m_pMapLayerData.GridSize;
            if (GridSize.IsEmpty == true)
            {
                return;
            }
            // Pixel size of the whole map is cells per row or column times the cell size. Dividing
            // back gives the cell counts, so nImageWChip equals MapSize.Width.
            int nImageWidth = GridSize.Width * m_pMapLayerData.MapSize.Width;
            int nImageHeight = GridSize.Height * m_pMapLayerData.MapSize.Height;
            int nImageWChip = (nImageWidth / GridSize.Width);
            int nImageHChip = (nImageHeight / GridSize.Height);
            // Draws the left edge of every column, from x=0 up to (cols-1)*width; the rows below
            // are drawn the same way.
            for (int nCount = 0; nCount < nImageWChip; nCount++)
            {
                int nWPos = nCount * GridSize.Width;
                _pGraphics.DrawLine(KsSettings.Instance.MainWindowSetting.GridPen,
                    nWPos, 0, nWPos, nImageHeight);
            }
            for (int nCount = 0; nCount < nImageHChip; nCount++)
            {
                int nHPos = nCount * GridSize.Height;
                _pGraphics.DrawLine(KsSettings.Instance.MainWindowSetting.GridPen,
                    0, nHPos, nImageWidth, nHPos);
            }
            // The closing right and bottom lines sit one pixel inside the map edge, since
            // x=cols*width would be just past the last pixel. Example: 10 columns of 32 px give
            // inner lines at 0, 32, ..., 288 and a closing line at 319.
            int nLastWPos = nImageWChip * GridSize.Width - 1;
            _pGraphics.DrawLine(KsSettings.Instance.MainWindowSetting.GridPen,
                nLastWPos, 0, nLastWPos, nImageHeight);
            int nLastHPos = nImageHChip * GridSize.Height - 1;
            _pGraphics.DrawLine(KsSettings.Instance.MainWindowSetting.GridPen,
                0, nLastHPos, nImageWidth, nLastHPos);
        }
        /// <summary>
        /// 選択矩形の描画
        /// </summary>
        /// <param name="_pGraphics">描画先Graphics</param>
        private void DrawSelect(Graphics _pGraphics)
        {
            int sx = 0;
            int sy = 0;
            int nx;
            int ny;
            // With no grid size there are no cells to outline.
            if (m_pMapLayerData.GridSize.IsEmpty)
            {
                return;
            }
            // Defaults to one cell; both branches below overwrite these values.
            nx = m_pMapLayerData.GridSize.Width;
            ny = m_pMapLayerData.GridSize.Height;
            // Hover mode outlines the single cell under m_x1/m_y1. Integer division followed by
            // multiplication snaps to the cell origin; for example, x=70 with 32 px cells gives
            // 64.
            if (m_eAction == ksSELECT_ACTION.NONE)
            {
                sx = m_x1 / m_pMapLayerData.GridSize.Width * m_pMapLayerData.GridSize.Width;
                sy = m_y1 / m_pMapLayerData.GridSize.Height * m_pMapLayerData.GridSize.Height;
                nx = m_pMapLayerData.GridSize.Width;
                ny = m_pMapLayerData.GridSize.Height;
            }
            else
            {
                // Drag or Shift-click: both corners are snapped and written back to the fields.
                // Snapping keeps each corner's cell index unchanged, so MouseUp still computes the
                // same cells.
                m_x1 = m_x1 / m_pMapLayerData.GridSize.Width * m_pMapLayerData.GridSize.Width;
                m_y1 = m_y1 / m_pMapLayerData.GridSize.Height * m_pMapLayerData.GridSize.Height;
                m_x2 = m_x2 / m_pMapLayerData.GridSize.Width * m_pMapLayerData.GridSize.Width;
                m_y2 = m_y2 / m_pMapLayerData.GridSize.Height * m_pMapLayerData.GridSize.Height;
                // The rectangle starts at the smaller corner and spans the distance plus one cell,
                // so both end cells are included. Example with 32 px cells: corners 64 and 0 give
                // sx=0 and width 64+32=96, which is three cells.
                sx = Math.Min(m_x1, m_x2);
                sy = Math.Min(m_y1, m_y2);
                nx = Math.Abs(m_x1 - m_x2) + m_pMapLayerData.GridSize.Width;
                ny = Math.Abs(m_y1 - m_y2) + m_pMapLayerData.GridSize.Height;
            }
            // The fill is drawn first and the outline second, using the configured brush and pen,
            // so the border stays visible over the fill.
            _pGraphics.FillRectangle(KsSettings.Instance.MainWindowSetting.SelectBrush, sx, sy, nx, ny);
            _pGraphics.DrawRectangle(KsSettings.Instance.MainWindowSetting.SelectPen, sx, sy, nx, ny);
        }
        /// <summary>
        /// マップの描画
        /// </summary>
        /// <param name="_pGraphics">描画先Graphics</param>
        private void DrawMap(Graphics _pGraphics)
        {
            // Layers are drawn in collection order, so later layers paint over earlier ones.
            foreach(KsMapLayerData LayerData in KsMapDataManager.GetInstance().MapData.Layers )
            {
                LayerData.Draw(_pGraphics);
            }
        }
        /// <summary>
        /// マッピングに矩形を描画
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MapPictureBox_Paint(object sender, PaintEventArgs e)
        {
            // Painting needs both the shared map data and a current layer; without either, the
            // picture box shows only its background.
            if (KsMapDataManager.GetInstance() == null)
            {
                return;
            }
            if (m_pMapLayerData == null )
            {
                return;
            }
            Graphics g = e.Graphics;
            // Speed-oriented settings with nearest-neighbour interpolation keep tile pixels sharp
            // when they are scaled.
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
            g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighSpeed;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixel;
            // The map is drawn first, the grid over the tiles, and the selection on top.
            DrawMap( g);
            DrawGrid(g);
            DrawSelect(g);
        }
        /// <summary>
        /// 表示コンテキストメニューを開いたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // With no map data, the item keeps whatever enabled state it had last.
            if (KsMapDataManager.GetInstance() == null)
            {
                return;
            }
            // User data can be set only when a current layer exists.
            if (m_pMapLayerData == null )
            {
                UserDataToolStripMenuItem.Enabled = false;
                return;
            }
            UserDataToolStripMenuItem.Enabled = true;
        }
        /// <summary>
        /// メインフォームクローズイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KsMainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
           // Yes saves settings and lets the window close; No cancels closing. Settings are
           // therefore written only on a confirmed exit.
           DialogResult result = MessageBox.Show("KSマップエディタを終了しますか？", 
                "終了しますか？", MessageBoxButtons.YesNo, MessageBoxIcon.Question );
           if (DialogResult.Yes == result)
           {
               KsSettings.SaveToXmlFile();
           }
           else if (DialogResult.No == result)
           {
               e.Cancel = true;
           }
        }
        /// <summary>
        /// プロパティの表示切り替え
        /// </summary>
        public void PropertyToolStripMenuItem_CheckChange()
        {
            // This item has no CheckOnClick, so Checked and CheckState are flipped here and the
            // property window is shown or hidden to match. When that window has not been created,
            // only the check mark changes.
            if (PropertyToolStripMenuItem.Checked == true)
            {
                PropertyToolStripMenuItem.Checked = false;
                PropertyToolStripMenuItem.CheckState = CheckState.Unchecked;
                if (KsPropertyForm.GetInstance() != null )
                {
                    KsPropertyForm.GetInstance().Hide();
                }
            }
            else
            {
                PropertyToolStripMenuItem.Checked = true;
                PropertyToolStripMenuItem.CheckState = CheckState.Checked;
                if (KsPropertyForm.GetInstance() != null )
                {
                    KsPropertyForm.GetInstance().Show();
                }
            }
        }
        /// <summary>
        /// チップウインドウの表示切り替え
        /// </summary>
        public void ChipWindowToolStripMenuItem_CheckChange()
        {
            // Same toggle pattern for the chip window: the check is flipped by hand and visibility
            // follows it when the window exists.
            if (ChipWindowToolStripMenuItem.Checked == true)
            {
                ChipWindowToolStripMenuItem.Checked = false;
                ChipWindowToolStripMenuItem.CheckState = CheckState.Unchecked;
                if (KsChipForm.GetInstance() != null)
                {
                    KsChipForm.GetInstance().Hide();
                }
            }
            else
            {
                ChipWindowToolStripMenuItem.Checked = true;
                ChipWindowToolStripMenuItem.CheckState = CheckState.Checked;
                if (KsChipForm.GetInstance() != null)
                {
                    KsChipForm.GetInstance().Show();
                }
            }
        }
        /// <summary>
        /// ミニマップの表示切り替え
        /// </summary>
        public void MinimapToolStripMenuItem_CheckChange()
        {
            // Same toggle pattern for the minimap window.
            if (MinimapToolStripMenuItem.Checked == true)
            {
                MinimapToolStripMenuItem.Checked = false;
                MinimapToolStripMenuItem.CheckState = CheckState.Unchecked;
                if (KsMiniMapForm.GetInstance() != null)
                {
                    KsMiniMapForm.GetInstance().Hide();
                }
            }
            else
            {
                MinimapToolStripMenuItem.Checked = true;
                MinimapToolStripMenuItem.CheckState = CheckState.Checked;
                if (KsMiniMapForm.GetInstance() != null)
                {
                    KsMiniMapForm.GetInstance().Show();
                }
            }
        }
        /// <summary>
        /// レイヤーリスト表示切り替え
        /// </summary>
        public void LayerListToolStripMenuItem_CheckChange()
        {
            // Same toggle pattern for the layer list window.
            if (LayerListToolStripMenuItem.Checked == true)
            {
                LayerListToolStripMenuItem.Checked = false;
                LayerListToolStripMenuItem.CheckState = CheckState.Unchecked;
                if (KsLayerListForm.GetInstance() != null)
                {
                    KsLayerListForm.GetInstance().Hide();
                }
            }
            else
            {
                LayerListToolStripMenuItem.Checked = true;
                LayerListToolStripMenuItem.CheckState = CheckState.Checked;
                if (KsLayerListForm.GetInstance() != null)
                {
                    KsLayerListForm.GetInstance().Show();
                }
            }
        }
        /// <summary>
        /// プロパティウインドウの表示・非表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PropertyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Delegates to the toggle method, which handles both the check mark and the visibility
            // change.
            PropertyToolStripMenuItem_CheckChange();
        }
        /// <summary>
        /// チップウインドウの表示・非表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChipWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChipWindowToolStripMenuItem_CheckChange();
        }
        /// <summary>
        /// ミニマップ表示・非表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MinimapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MinimapToolStripMenuItem_CheckChange();
        }
        /// <summary>
        /// レイヤーリスト表示・非表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LayerListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayerListToolStripMenuItem_CheckChange();
        }
        /// <summary>
        /// マッピングをダブルクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MapPictureBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-click opens the user data dialog only when a layer with a grid size is
            // current.
            if (m_pMapLayerData != null && !m_pMapLayerData.GridSize.IsEmpty)
            {
                KsUserDataForm.CreateDialog();
            }
        }
        /// <summary>
        /// マップ属性の追加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddAttributeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            KsAttributeForm.CreateDialog();
        }
        /// <summary>
        /// 環境設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OptionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            KsMEOptionsForm.CreateDialog();
        }
        /// <summary>
        /// 開く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The map is loaded only when the user confirms the dialog. A freshly loaded map
                // counts as unchanged, so the title loses its changed mark; a failed load keeps
                // the current map and its mark. A plug-in's file type hands the file to the
                // plug-ins instead.
                if (MapOpenFileDialog.ShowDialog() == DialogResult.OK)
                {
                    bool bLoaded;
                    if (MapOpenFileDialog.FilterIndex > m_nOpenFilterNum)
                    {
                        bLoaded = GarvaRiaManager.GetInstance().ImportFile(MapOpenFileDialog.FileName);
                    }
                    else
                    {
                        bLoaded = KsMapFile.Load(MapOpenFileDialog.FileName);
                    }
                    if (bLoaded)
                    {
                        IsTitleUpdate = false;
                    }
                }
            }
            catch (Exception pError)
            {
                // Load errors are shown as a message and leave the editor running.
                MessageBox.Show(pError.Message);
            }
            finally
            {
                MapOpenFileDialog.Dispose();
            }
        }
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Save();
        }
        /// <summary>
        /// 名前を付けて保存
        /// </summary>
        private void OverWriteSave()
        {
            try
            {
                // Writes to the chosen path only on OK; cancelling leaves the map untouched. Any
                // exception from KsMapFile.Save is shown as a message. A plug-in's file type
                // hands the file to the plug-ins instead.
                if (MapSaveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    if (MapSaveFileDialog.FilterIndex > m_nSaveFilterNum)
                    {
                        GarvaRiaManager.GetInstance().ExportFile(MapSaveFileDialog.FileName);
                    }
                    else if (KsMapFile.Save(MapSaveFileDialog.FileName))
                    {
                        IsTitleUpdate = false;
                    }
                }
            }
            catch (Exception pError)
            {
                MessageBox.Show(pError.Message);
            }
            finally
            {
                MapSaveFileDialog.Dispose();
            }
        }
        /// <summary>
        /// 名前を付けて保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OverWriteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OverWriteSave();
        }
        /// <summary>
        /// マップチップでクリックしたら
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MapPictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            // Shift with the left button starts a range selection anchored at the press point and
            // keeps m_x2/m_y2 from earlier events. Any other press collapses both corners onto the
            // press point, so the selection becomes the single cell there.
            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                if (e.Button == MouseButtons.Left)
                {
                    m_x1 = e.X;
                    m_y1 = e.Y;
                    m_eAction = ksSELECT_ACTION.CLICK;
                }
            }
            else
            {
                m_eAction = ksSELECT_ACTION.NONE;
                m_x1 = e.X;
                m_y1 = e.Y;
                m_x2 = e.X;
                m_y2 = e.Y;
            }
        }
        /// <summary>
        /// マップチップでボタンを離したら
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MapPictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && !m_pMapLayerData.GridSize.IsEmpty)
            {
                // Converts the pixel corners to an inclusive cell range, which needs a current
                // layer with a non-zero grid size. Example with 32 px cells and corners x=20 and
                // x=70: nMinX=0 and nMaxX=70/32+1=3, so nWidth is 3 cells. A click without
                // dragging gives a width and height of 1.
                int nMinX = Math.Min(m_x1, m_x2) / m_pMapLayerData.GridSize.Width;
                int nMinY = Math.Min(m_y1, m_y2) / m_pMapLayerData.GridSize.Height;
                int nMaxX = Math.Max(m_x1, m_x2) / m_pMapLayerData.GridSize.Width + 1;
                int nMaxY = Math.Max(m_y1, m_y2) / m_pMapLayerData.GridSize.Height + 1;
                int nWidth = nMaxX - nMinX;
                int nHeight = nMaxY - nMinY;
                // Placement goes through the undo manager, then both the main map and the minimap
                // are repainted.
                SetChipCmd(nMinX, nMinY, nWidth, nHeight);
                RePaint();
                if (KsMiniMapForm.GetInstance() != null )
                {
                    KsMiniMapForm.GetInstance().RePaint();
                }
            }
            // Whatever button was released, the selection collapses back to a hover cell at the
            // release point.
            m_eAction = ksSELECT_ACTION.NONE;
            m_x1 = e.X;
            m_y1 = e.Y;
            m_x2 = e.X;
            m_y2 = e.Y;
        }
        /// <summary>
        /// マップチップでマウスを移動したら
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MapPictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            // While the left button is held, the press point stays as the anchor and only the far
            // corner follows the cursor. With no left button, the selection collapses to the hover
            // cell. Every move repaints, so the rectangle tracks the mouse.
            if (e.Button == MouseButtons.Left)
            {
                m_x2 = e.X;
                m_y2 = e.Y;
                m_eAction = ksSELECT_ACTION.DRAG;
            }
            else
            {
                m_eAction = ksSELECT_ACTION.NONE;
                m_x1 = e.X;
                m_y1 = e.Y;
                m_x2 = e.X;
                m_y2 = e.Y;
            }
            RePaint();
        }
        /// <summary>
        /// ユーザ属性を再度開く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same guard as the double-click handler.
            if (m_pMapLayerData != null && !m_pMapLayerData.GridSize.IsEmpty)
            {
                KsUserDataForm.CreateDialog();
            }
        }
        /// <summary>
        /// プラグインダイアログを生成する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PluginToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GarvaRiaForm.CreateDialog();
        }
        /// <summary>
        /// 新規マップ作成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NewMapToolStripButton_Click(object sender, EventArgs e)
        {
            // Toolbar buttons reuse the matching menu handlers, so both paths behave the same.
            NewMapCreateMenuItem_Click(sender, e);
        }
        /// <summary>
        /// 開く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenToolStripButton_Click(object sender, EventArgs e)
        {
            OpenToolStripMenuItem_Click(sender, e);
        }
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveToolStripButton_Click(object sender, EventArgs e)
        {
            SaveToolStripMenuItem_Click(sender, e);
        }
        /// <summary>
        /// マップレイヤー追加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddLayerToolStripButton_Click(object sender, EventArgs e)
        {
            AddLayerToolStripMenuItem_Click(sender, e);
        }
        /// <summary>
        /// オプション
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OptionToolStripButton_Click(object sender, EventArgs e)
        {
           OptionToolStripMenuItem_Click(sender, e);
        }
        /// <summary>
        /// マップ上でグリッド表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridToolStripButton_CheckedChanged(object sender, EventArgs e)
        {
            // The button has CheckOnClick, so its new state is already set; it is copied into
            // settings and mirrored on the menu item. Setting the menu item's check does not call
            // back here, because that item has only a Click handler.
            KsSettings.Instance.MainWindowSetting.GridShow = GridToolStripButton.Checked;
            if (GridToolStripButton.Checked)
            {
                GridViewToolStripMenuItem.Checked = true;
                GridViewToolStripMenuItem.CheckState = CheckState.Checked;
            }
            else
            {
                GridViewToolStripMenuItem.Checked = false;
                GridViewToolStripMenuItem.CheckState = CheckState.Unchecked;
            }
            RePaint();
        }
        /// <summary>
        /// グリッド表示の切替
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item is flipped by hand because it has no CheckOnClick, then the state is
            // pushed to the toolbar button. If that changes the button, its CheckedChanged handler
            // also runs and writes the same setting and repaint.
            if (GridViewToolStripMenuItem.Checked == true )
            {
                GridViewToolStripMenuItem.Checked = false;
                GridViewToolStripMenuItem.CheckState = CheckState.Unchecked;
            }
            else
            {
                GridViewToolStripMenuItem.Checked = true;
                GridViewToolStripMenuItem.CheckState = CheckState.Checked;
            }
            GridToolStripButton.Checked = GridViewToolStripMenuItem.Checked;
            KsSettings.Instance.MainWindowSetting.GridShow = GridViewToolStripMenuItem.Checked;
            RePaint();
        }
        /// <summary>
        /// 画面の再描画
        /// </summary>
        public void RePaint()
        {
            // Only invalidates the box; the actual drawing happens in MapPictureBox_Paint on the
            // next paint message.
            MapPictureBox.Invalidate();
        }
        /// <summary>
        /// チップの配置
        /// </summary>
        /// <param name="sx"></param>
        /// <param name="sy"></param>
        /// <param name="nx"></param>
        /// <param name="ny"></param>
        private void SetChipCmd(int sx, int sy,int nx, int ny)
        {
            // The rectangle is given in cells, not pixels. The command is added through
            // DoAddCommand, then the undo/redo controls are refreshed and the map is marked
            // changed.
            UndoRedoManager.DoAddCommand(new KsSetChipCmd(sx, sy, nx, ny, EraserToolStripButton.Checked));
            UpdateUndoRedo();
            IsTitleUpdate = true;
        }
        /// <summary>
        /// アンドゥ・リドゥの状態にメニューを合わせる
        /// </summary>
        private void UpdateUndoRedo()
        {
            // Buttons and menu items are enabled from the manager's CanUndo and CanRedo, so both
            // copies always match.
            if (UndoRedoManager.CanUndo() == true)
            {
                UndoToolStripButton.Enabled = true;
                UndoToolStripMenuItem.Enabled = true;

            }
            else
            {
                UndoToolStripButton.Enabled = false;
                UndoToolStripMenuItem.Enabled = false;
            }
            if (UndoRedoManager.CanRedo() == true )
            {
                RedoToolStripButton.Enabled = true;
                RedoToolStripMenuItem.Enabled = true;
            }
            else
            {
                RedoToolStripButton.Enabled = false;
                RedoToolStripMenuItem.Enabled = false; 
            }
        }
        /// <summary>
        /// アンドゥの処理を行う
        /// </summary>
        private void Undo()
        {
            // The guard means Ctrl+Z with an empty history only refreshes the controls.
            if (UndoRedoManager.CanUndo() == true)
            {
                UndoRedoManager.Undo();
                RePaint();
            }
            UpdateUndoRedo();
        }
        /// <summary>
        /// リドゥの処理を行う
        /// </summary>
        private void Redo()
        {
            // The guard means Ctrl+Y with nothing to redo only refreshes the controls.
            if (UndoRedoManager.CanRedo() == true)
            {
                UndoRedoManager.Redo();
                RePaint();
            }
            UpdateUndoRedo();
        }
        /// <summary>
        /// 保存
        /// </summary>
        private void Save()
        {
            // Returns at once when there is no map data. A named map with no changes is not
            // written, a named map with changes is written again to the file it was opened from
            // or last saved to, and an unnamed map or one with no file yet goes through the
            // save-as dialog. A successful save drops the changed mark.
            if (KsMapDataManager.GetInstance() == null )
            {
                return;
            }
            if (KsMapDataManager.GetInstance().MapData.MapName != string.Empty )
            {
                if (IsTitleUpdate == false )
                {
                    return;
                }
                if (KsMapDataManager.GetInstance().MapData.FileName != string.Empty)
                {
                    if (KsMapFile.Save(KsMapDataManager.GetInstance().MapData.FileName))
                    {
                        IsTitleUpdate = false;
                    }
                    return;
                }
            }
            OverWriteSave();
        }
        /// <summary>
        /// キーリスナー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KsMainForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so these Ctrl shortcuts reach here even when a child
            // control has focus. Only Z, Y and S trigger actions; the other listed letters fall
            // through.
            if (e.Control == true)
            {
                switch (e.KeyCode)
                {
                    case Keys.C:
                        break;
                    case Keys.N:
                        break;
                    case Keys.T:
                        break;
                    case Keys.U:
                        break;
                    case Keys.V:
                        break;
                    case Keys.W:
                        break;
                    case Keys.X:
                        break;


                    case Keys.Z:
                        Undo();
                        break;
                    case Keys.Y:
                        Redo();
                        break;
                    case Keys.S:
                        Save();
                        break;
                }
            }
        }
        /// <summary>
        /// アンドゥメニューに対するコード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UndoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Menu and toolbar undo and redo all go through Undo and Redo, which keep the enabled
            // states in sync.
            Undo();
        }
        /// <summary>
        /// リドゥメニューに対するコード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RedoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Redo();
        }
        /// <summary>
        /// ツールバーのアンドゥに対する処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UndoToolStripButton_Click(object sender, EventArgs e)
        {
            Undo();
        }
        /// <summary>
        /// ツールバーのリドゥに対する処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RedoToolStripButton_Click(object sender, EventArgs e)
        {
            Redo();
        }
        /// <summary>
        /// 消しゴムツールのオン・オフ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EraserToolStripButton_CheckedChanged(object sender, EventArgs e)
        {
            // The eraser button and menu item mirror each other. Setting the same value on the
            // other item does not raise CheckedChanged again, so the pair settles after one round.
            EraserToolStripMenuItem.Checked = EraserToolStripButton.Checked;
            EraserToolStripMenuItem.CheckState = EraserToolStripButton.CheckState;
        }
        /// <summary>
        /// 消しゴムメニューのオン・オフ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EraserToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors in the opposite direction, from the menu item to the button.
            EraserToolStripButton.Checked = EraserToolStripMenuItem.Checked;
            EraserToolStripButton.CheckState = EraserToolStripMenuItem.CheckState;
        }

 
    }
}
