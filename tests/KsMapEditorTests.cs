/*
 * Drives the map editor through its shared instances and forms. Most tests start from
 * Editor.Reset, add layers with Editor.AddLayer, and operate windows by reaching named controls
 * and event handlers through Editor.Get and Editor.Call. KsMapDataManager, KsChipForm,
 * KsLayerListForm and KsSettings are reached through GetInstance or Instance, so results are read
 * back from those shared objects rather than from return values. Mouse positions are pixels; the
 * expected cells fit an eight-pixel grid, and the expected chip numbers count row by row across
 * the tile image. Tests cover layers, placing with undo, dialogs, XML save and load, and the
 * plugin host.
 */
using System;
using System.IO;
using System.Windows.Forms;
using GarvaRia;
using Xunit;

namespace KsMapEditor.Tests
{
    /// <summary>
    /// Checks that layer changes reach the map data, the chip window, the main form and the layer
    /// list together.
    /// </summary>
    public class LayerTests
    {
        [Fact]
        public void AddedLayerIsListedActiveAndShownInTheChipWindow()
        {
            KsMainForm main = Editor.Reset();
            KsMapLayerData layer = Editor.AddLayer("地面", 2, 2, 4, 3);
            Assert.Equal("地面", layer.LayerName);
            Assert.Same(layer, KsMapDataManager.GetInstance().MapData.Layers[0]);
            Assert.Same(layer, KsChipForm.GetInstance().MapLayerData);
            Assert.Same(layer, main.MapLayerData);
            // The expected 32 fits four cells at the eight-pixel grid that the exporter test
            // prints as 8x8.
            Assert.Equal(32, layer.Width);
            // A map with no name shows as (無題), and adding a layer already marks it as changed
            // with (更新).
            Assert.Equal("(無題)(更新) - KSマップエディタ", main.Text);
        }

        [Fact]
        public void LayerListChoosesMovesHidesAndDeletesLayers()
        {
            Editor.Reset();
            KsMapLayerData a = Editor.AddLayer("A", 1, 1, 2, 2);
            KsMapLayerData b = Editor.AddLayer("B", 1, 1, 2, 2);
            // Layer order is read from the list box's items, and the newest layer ends up
            // selected.
            CheckedListBox list = Editor.Get<CheckedListBox>(KsLayerListForm.GetInstance(), "LayerCheckedListBox");
            Assert.Equal(new object[] { a, b }, list.Items.Cast());
            Assert.Same(b, list.SelectedItem);

            // Selecting a row makes its layer active, and the check box of a row drives that
            // layer's View flag.
            list.SelectedIndex = 0;
            Assert.Same(a, KsMapDataManager.GetInstance().ActiveLayer);
            list.SetItemChecked(0, false);
            Assert.False(a.View);

            // Moving down swaps the selected layer with the one below it, and the moved layer
            // stays selected.
            Editor.Call(KsLayerListForm.GetInstance(), "DownToolStripButton_Click", null, EventArgs.Empty);
            Assert.Equal(new object[] { b, a }, list.Items.Cast());
            Assert.Same(a, list.SelectedItem);

            // Deleting the selected layer removes it from both the list and MapData.Layers, and
            // the remaining layer becomes active.
            Editor.Call(KsLayerListForm.GetInstance(), "DeleteToolStripButton_Click", null, EventArgs.Empty);
            Assert.Equal(new object[] { b }, list.Items.Cast());
            Assert.Same(b, KsMapDataManager.GetInstance().ActiveLayer);
            Assert.Single(KsMapDataManager.GetInstance().MapData.Layers);
        }

        [Fact]
        public void ClosingTheLayerListHidesItAndUnchecksItsMenuItem()
        {
            KsMainForm main = Editor.Reset();
            KsLayerListForm.Create(main);
            // A user close is cancelled and turned into a hide, so the shared instance survives
            // and its menu item is unchecked to match.
            FormClosingEventArgs e = new FormClosingEventArgs(CloseReason.UserClosing, false);
            Editor.Call(KsLayerListForm.GetInstance(), "KsLayerListForm_FormClosing", null, e);
            Assert.True(e.Cancel);
            Assert.False(KsLayerListForm.GetInstance().Visible);
            Assert.False(Editor.Get<ToolStripMenuItem>(main, "LayerListToolStripMenuItem").Checked);
        }
    }

    /// <summary>
    /// Positions used below, traced at eight pixels per cell: x 1 to 8 is column 0, 9 to 16 is
    /// column 1, and 17 is column 2.
    /// </summary>
    public class PlacingTests
    {
        [Fact]
        public void ChipWindowDragPicksARangeOfChips()
        {
            Editor.Reset();
            Editor.AddLayer("L", 3, 2, 4, 4);
            // Dragging from pixel (9,1) to (17,9) covers columns 1 to 2 and rows 0 to 1 of a tile
            // image three chips wide. The copy buffer is therefore 2 by 2, with chip 0*3+1 = 1 at
            // its corner and 1*3+2 = 5 opposite it.
            Editor.Drag(KsChipForm.GetInstance(), "ChipPictureBox", 9, 1, 17, 9);
            KsMapDataManager manager = KsMapDataManager.GetInstance();
            Assert.Equal(2, manager.CopyChipNumX);
            Assert.Equal(2, manager.CopyChipNumY);
            Assert.Equal(1, manager.GetCopyChip(0, 0).Chip);
            Assert.Equal(5, manager.GetCopyChip(1, 1).Chip);
        }

        [Fact]
        public void PlacedChipsUndoAndRedo()
        {
            KsMainForm main = Editor.Reset();
            KsMapLayerData layer = Editor.AddLayer("L", 2, 2, 4, 4);
            // Chip (1,1) of a two-wide tile image is number 1*2+1 = 3. It is placed at cell (2,0)
            // and then stays as the chosen chip for the drag that follows.
            Editor.Place(main, 1, 1, 2, 0);
            // The drag spans cells (0,1) to (1,2) and fills them with chip 3. The first Undo
            // reverts only this drag, and the second reverts the single placement.
            Editor.Drag(main, "MapPictureBox", 1, 9, 9, 17);
            Assert.Equal(3, layer.GetChip(2, 0).Chip);
            Assert.Equal(3, layer.GetChip(1, 2).Chip);

            Editor.Call(main, "Undo");
            Assert.Equal(-1, layer.GetChip(1, 2).Chip);
            Assert.Equal(3, layer.GetChip(2, 0).Chip);
            Editor.Call(main, "Undo");
            Assert.Equal(-1, layer.GetChip(2, 0).Chip);
            Editor.Call(main, "Redo");
            Assert.Equal(3, layer.GetChip(2, 0).Chip);
        }

        [Fact]
        public void EraserEmptiesCellsAsOneUndoableCommand()
        {
            KsMainForm main = Editor.Reset();
            KsMapLayerData layer = Editor.AddLayer("L", 2, 2, 4, 4);
            // Places chip 1 at (0,0), and the drag copies it to (1,0), so the eraser drag later
            // has two filled cells to clear.
            Editor.Place(main, 1, 0, 0, 0);
            Editor.Drag(main, "MapPictureBox", 1, 1, 9, 1);
            // Checking the menu item must also check the toolbar button, so either control can
            // switch the eraser on.
            Editor.Get<ToolStripMenuItem>(main, "EraserToolStripMenuItem").Checked = true;
            Assert.True(Editor.Get<ToolStripButton>(main, "EraserToolStripButton").Checked);

            Editor.Drag(main, "MapPictureBox", 1, 1, 9, 1);
            Assert.Equal(-1, layer.GetChip(0, 0).Chip);
            Assert.Equal(-1, layer.GetChip(1, 0).Chip);
            // One Undo restores both cells, so a whole eraser drag is recorded as a single
            // command.
            Editor.Call(main, "Undo");
            Assert.Equal(1, layer.GetChip(0, 0).Chip);
            Assert.Equal(1, layer.GetChip(1, 0).Chip);
        }

        [Fact]
        public void UndoHistoryIsBoundedByTheSetting()
        {
            KsMainForm main = Editor.Reset();
            // With a history of two, the three placements at (0,0), (1,0) and (2,0) leave only the
            // last two undoable.
            KsSettings.Instance.UndoRedoBufferSize = 2;
            Editor.AddLayer("L", 2, 2, 4, 4);
            for (int i = 0; i < 3; i++)
                Editor.Place(main, 1, 0, i, 0);
            Editor.Call(main, "Undo");
            Editor.Call(main, "Undo");
            Assert.False(main.UndoRedoManager.CanUndo());
            // The placement at (0,0) fell out of the history, so it stays after both undos.
            Assert.Equal(1, main.MapLayerData.GetChip(0, 0).Chip);
        }

        [Fact]
        public void AnEmptyGridSizePicksPlacesAndDrawsNothing()
        {
            KsMainForm main = Editor.Reset();
            KsMapLayerData layer = Editor.AddLayer("L", 2, 2, 4, 4);
            // An empty grid size must not cause a failure in picking, placing, selection drawing
            // or the attribute dialog. Any of those steps throwing fails the test.
            layer.GridSize = System.Drawing.Size.Empty;
            Editor.Drag(KsChipForm.GetInstance(), "ChipPictureBox", 9, 1, 9, 1);
            Editor.Drag(main, "MapPictureBox", 1, 1, 1, 1);
            using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(8, 8))
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp))
            {
                Editor.Call(KsChipForm.GetInstance(), "DrawSelect", g);
                Editor.Call(main, "DrawSelect", g);
            }
            using (KsAttributeForm form = new KsAttributeForm())
            {
                Editor.Call(form, "KsAttributeForm_Load", null, EventArgs.Empty);
                Editor.Call(form, "AttributePictureBox_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 9, 9, 0));
            }
            // With no grid, nothing is placed, so cell (0,0) keeps the empty value -1.
            Assert.Equal(-1, layer.GetChip(0, 0).Chip);
        }

        [Fact]
        public void GridMenuTogglesTheSettingAndTheButton()
        {
            KsMainForm main = Editor.Reset();
            // One click is expected to turn grid display off, and the toolbar button follows the
            // setting.
            Editor.Call(main, "GridViewToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.False(KsSettings.Instance.MainWindowSetting.GridShow);
            Assert.False(Editor.Get<ToolStripButton>(main, "GridToolStripButton").Checked);
        }
    }

    public class DialogTests
    {
        [Fact]
        public void NewMapReplacesTheMapAndTheTitle()
        {
            KsMainForm main = Editor.Reset();
            Editor.AddLayer("L", 1, 1, 2, 2);
            // Confirming the new-map dialog discards existing layers, clears the main form's layer
            // and drops the (更新) mark from the title.
            using (KsNewProjectCreateForm form = new KsNewProjectCreateForm())
            {
                Editor.Get<TextBox>(form, "MapNameTextBox").Text = "草原";
                Editor.Call(form, "OKBtn_Click", null, EventArgs.Empty);
            }
            Assert.Equal("草原", KsMapDataManager.GetInstance().MapData.MapName);
            Assert.Empty(KsMapDataManager.GetInstance().MapData.Layers);
            Assert.Null(main.MapLayerData);
            Assert.Equal("草原 - KSマップエディタ", main.Text);
        }

        [Fact]
        public void UserDataGoesToTheClickedCell()
        {
            KsMainForm main = Editor.Reset();
            KsMapLayerData layer = Editor.AddLayer("L", 1, 1, 4, 4);
            // A click at pixel (17,9) selects cell (2,1). The user-data dialog loads from that
            // cell and writes back to it on OK.
            Editor.Drag(main, "MapPictureBox", 17, 9, 17, 9);
            using (KsUserDataForm form = new KsUserDataForm())
            {
                Editor.Call(form, "KsUserDataForm_Load", null, EventArgs.Empty);
                Editor.Get<NumericUpDown>(form, "CommandNumericUpDown").Value = 7;
                Editor.Get<NumericUpDown>(form, "Value2NumericUpDown").Value = -3;
                Editor.Get<TextBox>(form, "UserDataTextBox").Text = "宝箱";
                Editor.Call(form, "OKBtn_Click", null, EventArgs.Empty);
            }
            KsMapChipData chip = layer.GetChip(2, 1);
            Assert.Equal(7, chip.Command);
            Assert.Equal(-3, chip.Value2);
            Assert.Equal("宝箱", chip.UserData);
        }

        [Fact]
        public void AttributeDialogGivesPlacedChipsTheirOwnTilesAttributes()
        {
            KsMainForm main = Editor.Reset();
            KsMapLayerData layer = Editor.AddLayer("L", 2, 2, 5, 2);
            // Chip 3 (tile (1,1) of a two-wide image) is placed at cell (4,1). A click at (9,9) in
            // the attribute dialog picks the same tile (1,1).
            Editor.Place(main, 1, 1, 4, 1);
            using (KsAttributeForm form = new KsAttributeForm())
            {
                Editor.Call(form, "KsAttributeForm_Load", null, EventArgs.Empty);
                Editor.Call(form, "AttributePictureBox_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 9, 9, 0));
                Editor.Get<NumericUpDown>(form, "TypeNumericUpDown").Value = 4;
                Editor.Get<NumericUpDown>(form, "AttributeNumericUpDown").Value = 9;
                Editor.Call(form, "OKBtn_Click", null, EventArgs.Empty);
            }
            // OK copies the tile's new type and attribute onto every placed chip of that tile and
            // records them for the tile itself.
            Assert.Equal(4, layer.GetChip(4, 1).Type);
            Assert.Equal(9, layer.GetChip(4, 1).Attribute);
            Assert.Equal(4, layer.GetAttribute(1, 1).Type);
        }

        [Fact]
        public void ALayersCloneKeepsItsOwnChips()
        {
            KsMainForm main = Editor.Reset();
            KsMapLayerData layer = Editor.AddLayer("L", 2, 2, 4, 4);
            KsMapLayerData clone = layer.Clone();
            Editor.Place(main, 1, 0, 0, 0);
            Assert.Equal(1, layer.GetChip(0, 0).Chip);
            // The clone's empty cell shows that its chips are copies rather than the original
            // layer's cell objects.
            Assert.Equal(-1, clone.GetChip(0, 0).Chip);
        }

        [Fact]
        public void OptionsPanelShowsAndStoresTheSettings()
        {
            Editor.Reset();
            KsMainWindowSetting setting = KsSettings.Instance.MainWindowSetting;
            // These values must be shown by the options panel on open. A dash style of Dash is
            // expected to appear as combo index 1.
            setting.GridPen.Color = System.Drawing.Color.Lime;
            setting.SelectPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            using (KsMEOptionsForm form = new KsMEOptionsForm())
            {
                KsMainWindowOption panel = Editor.Get<KsMainWindowOption>(form, "MainWindowOption");
                Assert.Equal(System.Drawing.Color.Lime.ToArgb(), Editor.Get<Button>(panel, "GridLineColorBtn").BackColor.ToArgb());
                Assert.Equal(1, Editor.Get<ComboBox>(panel, "SelectLineStyleComboBox").SelectedIndex);

                Editor.Get<Button>(panel, "GridLineColorBtn").BackColor = System.Drawing.Color.Navy;
                // Index 2 of the grid style combo is expected to store Dot in
                // MainWndGridPenDashStyle.
                Editor.Get<ComboBox>(panel, "GridLineStyleComboBox").SelectedIndex = 2;
                Editor.Get<Button>(panel, "SelectBrushColorBtn").BackColor = System.Drawing.Color.Orange;
                Editor.Get<Button>(panel, "ClearColorBtn").BackColor = System.Drawing.Color.Black;
                Editor.Call(form, "OKBtn_Click", null, EventArgs.Empty);
            }
            Assert.Equal(System.Drawing.Color.Navy.ToArgb(), setting.GridPen.Color.ToArgb());
            Assert.Equal(System.Drawing.Drawing2D.DashStyle.Dot, KsSettings.Instance.MainWndGridPenDashStyle);
            // The select brush keeps the chosen color at alpha 128, and the clear brush keeps it
            // at alpha 0, whatever alpha the button held.
            Assert.Equal(System.Drawing.Color.FromArgb(128, System.Drawing.Color.Orange).ToArgb(), setting.SelectBrush.Color.ToArgb());
            Assert.Equal(System.Drawing.Color.FromArgb(0, System.Drawing.Color.Black).ToArgb(), setting.ClearBrush.Color.ToArgb());
        }
    }

    public class FileTests
    {
        [Fact]
        public void SavedXmlLoadsBackLayersAndChips()
        {
            KsMainForm main = Editor.Reset();
            KsMapDataManager.GetInstance().MapData.MapName = "町";
            KsMapLayerData layer = Editor.AddLayer("L", 2, 2, 3, 3);
            Editor.Place(main, 1, 1, 2, 1);
            KsMapChipData chip = layer.GetChip(2, 1);
            chip.Type = 2; chip.Attribute = 3; chip.Command = 4; chip.Value1 = 5; chip.Value2 = 6; chip.UserData = "扉";
            // Chip 3 sits at (2,1), and the other fields get distinct values so a swapped field
            // would fail the comparison.
            string path = Path.Combine(Path.GetTempPath(), "ks_map_roundtrip.xml");
            Assert.True(KsMapFile.SaveXml(path));

            Editor.Reset();
            KsMapFile.LoadXml(path);
            KsMapData map = KsMapDataManager.GetInstance().MapData;
            Assert.Equal("町", map.MapName);
            KsMapLayerData loaded = (KsMapLayerData)map.Layers[0];
            Assert.Same(loaded, KsMapDataManager.GetInstance().ActiveLayer);
            Assert.Equal(new System.Drawing.Size(3, 3), loaded.MapSize);
            KsMapChipData back = loaded.GetChip(2, 1);
            // The casts are needed because a boxed int never equals a boxed short, so plain 3
            // would not match the loaded Int16 fields.
            Assert.Equal(new object[] { (short)3, (short)2, (short)3, (short)4, (short)5, (short)6, "扉" },
                new object[] { back.Chip, back.Type, back.Attribute, back.Command, back.Value1, back.Value2, back.UserData });
            Assert.Equal(-1, loaded.GetChip(0, 0).Chip);
        }

        [Fact]
        public void AMapWhoseLayerImageIsMissingStillLoads()
        {
            // 読み込みは画像が無いと null を渡す(ここで落ちればメッセージボックスの前に止まる)
            new KsMapLayerData().SrcImage = null;
            KsMainForm main = Editor.Reset();
            KsMapLayerData layer = Editor.AddLayer("L", 2, 2, 3, 3);
            // The image path points to a file that is not created, so loading must carry on
            // without it.
            layer.ImageName = Path.Combine(Path.GetTempPath(), "ks_no_such_image.png");
            string path = Path.Combine(Path.GetTempPath(), "ks_map_missing_image.xml");
            KsMapFile.SaveXml(path);

            Editor.Reset();
            // The map still loads and reports success; with no image, the chip picture has zero
            // width and adding attributes is disabled.
            Assert.True(KsMapFile.LoadXml(path));
            KsMapLayerData loaded = KsMapDataManager.GetInstance().ActiveLayer;
            Assert.Equal("L", loaded.LayerName);
            Assert.Equal(0, Editor.Get<PictureBox>(KsChipForm.GetInstance(), "ChipPictureBox").Width);
            Assert.False(Editor.Get<ToolStripMenuItem>(main, "AddAttributeToolStripMenuItem").Enabled);
        }

        [Fact]
        public void SaveWritesAnOpenedChangedMapBackToItsFile()
        {
            KsMainForm main = Editor.Reset();
            KsMapDataManager.GetInstance().MapData.MapName = "村";
            Editor.AddLayer("L", 2, 2, 3, 3);
            string path = Path.Combine(Path.GetTempPath(), "ks_map_save.xml");
            KsMapFile.SaveXml(path);

            Editor.Reset();
            KsMapFile.Load(path);
            // Clears the change mark set by Load, so the (更新) asserted next can only come from the
            // placement.
            main.IsTitleUpdate = false;
            Editor.Place(main, 1, 0, 0, 2);
            Assert.Equal("村(更新) - KSマップエディタ", main.Text);
            // Save writes to the path the map was loaded from and clears the change mark in the
            // title.
            Editor.Call(main, "Save");
            Assert.Equal("村 - KSマップエディタ", main.Text);

            Editor.Reset();
            // Reloading proves chip 1 at (0,2) reached the file.
            KsMapFile.Load(path);
            Assert.Equal(1, KsMapDataManager.GetInstance().ActiveLayer.GetChip(0, 2).Chip);
        }
    }

    public class PluginTests
    {
        /// <summary>
        /// Plugins are searched in a plugins folder beside the test assembly.
        /// </summary>
        static string PluginDir
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "plugins"); }
        }

        [Fact]
        public void ExampleExporterWritesTheMapAsText()
        {
            Editor.Reset();
            KsMapDataManager.GetInstance().MapData.MapName = "洞窟";
            Editor.AddLayer("床", 2, 1, 6, 5);
            GarvaRiaInfo[] infos = GarvaRiaInfo.FindPlugins(PluginDir, "*.dll");
            // Exactly one plugin class is expected there, and it is instantiated against a fresh
            // host.
            Assert.Equal("KsTextExporter.KsTextExporter", Assert.Single(infos).ClassName);

            GarvaRiaManager host = GarvaRiaManager.CreateInstance();
            IPlugin plugin = infos[0].CreateInstance(host);
            Assert.Equal("Expoter", plugin.Type);
            string path = Path.Combine(Path.GetTempPath(), "ks_map_export.txt");
            // Deleting first keeps a file left by an earlier run from passing the read below.
            File.Delete(path);
            host.ExportFile(path);
            // A .csv target produces no file, so only the .txt export is handled.
            host.ExportFile(Path.ChangeExtension(path, ".csv"));
            string[] lines = File.ReadAllLines(path);
            Assert.Equal("洞窟", lines[0]);
            // The second line holds the layer name, its tile image, the grid and the map size,
            // separated by tabs.
            Assert.Equal("床\t" + Editor.TileImage(2, 1) + "\t8x8\t6x5", lines[1]);
            Assert.False(File.Exists(Path.ChangeExtension(path, ".csv")));
        }

        [Fact]
        public void ImportFileRaisesImportedFileWithTheFileName()
        {
            GarvaRiaManager host = GarvaRiaManager.CreateInstance();
            string name = null;
            // The handler captures the file name from the event arguments and is removed
            // afterwards, so the host does not keep it.
            ImportedFileEventHandler handler = (s, e) => name = e.FileName;
            host.ImportedFile += handler;
            host.ImportFile("map.dat");
            host.ImportedFile -= handler;
            Assert.Equal("map.dat", name);
        }
    }

    /// <summary>
    /// Lets layer-list items be compared with Assert.Equal as arrays.
    /// </summary>
    static class ListExtensions
    {
        /// <summary>
        /// Copies the items in list order into a new array of the same length; an empty list gives
        /// an empty array.
        /// </summary>
        public static object[] Cast(this CheckedListBox.ObjectCollection items)
        {
            object[] array = new object[items.Count];
            items.CopyTo(array, 0);
            return array;
        }
    }
}
