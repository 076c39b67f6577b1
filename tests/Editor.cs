/*
 * Test helpers that drive the editor through its own handlers without showing any dialog. Get and
 * Call reach private fields and handlers by reflection, so renaming one breaks the helpers. Reset
 * builds the singletons and an empty map. AddLayer, Drag and Place then act through the same click
 * and mouse handlers the UI uses, with every tile 8 pixels square.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace KsMapEditor.Tests
{
    // エディタを本体と同じようにつなぐテスト用の手助け(ダイアログは表示しない)
    static class Editor
    {
        /// <summary>
        /// Only instance members are found. For an unknown name, GetField or GetMethod returns null
        /// and the following call throws.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, Any).GetValue(o);
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, Any).Invoke(o, args);
        }

        // KsMainForm_Load と同じ順で管理クラスとウインドウを作り、空のマップにする
        public static KsMainForm Reset()
        {
            // The manager and windows are created before the map is set, so the MapData setter
            // finds them and passes the active layer on.
            KsSettings.Instance = new KsSettings();
            KsMapDataManager.CreateInstance();
            KsLayerListForm.CreateInstance();
            KsChipForm.CreateInstance();
            KsMainForm form = KsMainForm.CreateInstance();
            Get<ToolStripButton>(form, "EraserToolStripButton").Checked = false;
            KsMapDataManager.GetInstance().MapData = new KsMapData();
            return form;
        }

        // 8x8 のチップが tilesX x tilesY 並んだ画像(チップごとに色が違う)
        public static string TileImage(int tilesX, int tilesY)
        {
            // The name depends only on the tile counts, so equal sizes overwrite the same file.
            string path = Path.Combine(Path.GetTempPath(), "ks_tiles_" + tilesX + "x" + tilesY + ".png");
            using (Bitmap bmp = new Bitmap(tilesX * 8, tilesY * 8))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                    for (int y = 0; y < tilesY; y++)
                        for (int x = 0; x < tilesX; x++)
                            g.FillRectangle(new SolidBrush(Color.FromArgb(255, 40 * x, 40 * y, 200)), x * 8, y * 8, 8, 8);
                bmp.Save(path, ImageFormat.Png);
            }
            return path;
        }

        // レイヤー追加ダイアログの OK
        public static KsMapLayerData AddLayer(string name, int tilesX, int tilesY, int mapW, int mapH)
        {
            using (KsCreateMapLayerForm form = new KsCreateMapLayerForm())
            {
                Get<TextBox>(form, "LayerNameTextBox").Text = name;
                Get<TextBox>(form, "ImageNameTextBox").Text = TileImage(tilesX, tilesY);
                Get<NumericUpDown>(form, "GridWidthNumericUpDown").Value = 8;
                Get<NumericUpDown>(form, "GridHeightNumericUpDown").Value = 8;
                Get<NumericUpDown>(form, "MapWidthNumericUpDown").Value = mapW;
                Get<NumericUpDown>(form, "MapHeightNumericUpDown").Value = mapH;
                Call(form, "OKBtn_Click", null, EventArgs.Empty);
            }
            return KsMapDataManager.GetInstance().ActiveLayer;
        }

        // ピクチャボックス上の左ボタンのドラッグ(押した点から離した点まで)
        public static void Drag(object form, string box, int x1, int y1, int x2, int y2)
        {
            Call(form, box + "_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, x1, y1, 0));
            Call(form, box + "_MouseMove", null, new MouseEventArgs(MouseButtons.Left, 0, x2, y2, 0));
            Call(form, box + "_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, x2, y2, 0));
        }

        // チップウインドウでチップを選び、マップのセルに置く
        public static void Place(KsMainForm main, int tileX, int tileY, int cellX, int cellY)
        {
            // Adding 1 points inside the tile, e.g. tile 2 spans pixels 16 to 23 and is hit at 17.
            // Pressing and releasing at one point picks a single tile or cell.
            Drag(KsChipForm.GetInstance(), "ChipPictureBox", tileX * 8 + 1, tileY * 8 + 1, tileX * 8 + 1, tileY * 8 + 1);
            Drag(main, "MapPictureBox", cellX * 8 + 1, cellY * 8 + 1, cellX * 8 + 1, cellY * 8 + 1);
        }
    }
}
