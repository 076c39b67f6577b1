namespace KsMapEditor
{
    partial class KsMainForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KsMainForm));
            this.MainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.ファイルFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.OverWriteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.EditToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddAttributeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EraserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.表示VToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ChipWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PropertyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MinimapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LayerListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GridViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PluginToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MainStatusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.MainToolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.MainContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ChipDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.UserDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MapOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.MapSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.MapPictureBox = new System.Windows.Forms.PictureBox();
            this.NewMapToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.OpenToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.SaveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.AddLayerToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.EraserToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.UndoToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.RedoToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.CutToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.CopyToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.PasteToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.GridToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.OptionToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.HelpToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.NewMapCreateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.QuitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddLayerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.UndoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RedoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OptionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.VersionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuStrip.SuspendLayout();
            this.MainStatusStrip.SuspendLayout();
            this.MainToolStrip.SuspendLayout();
            this.MainContextMenuStrip.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MapPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // MainMenuStrip
            // 
            this.MainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルFToolStripMenuItem,
            this.EditToolStripMenuItem,
            this.表示VToolStripMenuItem,
            this.設定ToolStripMenuItem,
            this.ヘルプHToolStripMenuItem});
            this.MainMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.MainMenuStrip.Name = "MainMenuStrip";
            this.MainMenuStrip.Padding = new System.Windows.Forms.Padding(5, 2, 0, 2);
            this.MainMenuStrip.Size = new System.Drawing.Size(800, 31);
            this.MainMenuStrip.TabIndex = 0;
            this.MainMenuStrip.Text = "menuStrip";
            // 
            // ファイルFToolStripMenuItem
            // 
            this.ファイルFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewMapCreateMenuItem,
            this.OpenToolStripMenuItem,
            this.toolStripSeparator3,
            this.SaveToolStripMenuItem,
            this.OverWriteToolStripMenuItem,
            this.toolStripSeparator1,
            this.QuitToolStripMenuItem});
            this.ファイルFToolStripMenuItem.Name = "ファイルFToolStripMenuItem";
            this.ファイルFToolStripMenuItem.Size = new System.Drawing.Size(105, 27);
            this.ファイルFToolStripMenuItem.Text = "ファイル(&F)";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(266, 6);
            // 
            // OverWriteToolStripMenuItem
            // 
            this.OverWriteToolStripMenuItem.Name = "OverWriteToolStripMenuItem";
            this.OverWriteToolStripMenuItem.Size = new System.Drawing.Size(269, 28);
            this.OverWriteToolStripMenuItem.Text = "名前を付けて保存(&A)";
            this.OverWriteToolStripMenuItem.Click += new System.EventHandler(this.OverWriteToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(266, 6);
            // 
            // EditToolStripMenuItem
            // 
            this.EditToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddLayerToolStripMenuItem,
            this.AddAttributeToolStripMenuItem,
            this.EraserToolStripMenuItem,
            this.toolStripSeparator7,
            this.UndoToolStripMenuItem,
            this.RedoToolStripMenuItem,
            this.toolStripSeparator8,
            this.CutToolStripMenuItem,
            this.CopyToolStripMenuItem,
            this.PasteToolStripMenuItem});
            this.EditToolStripMenuItem.Name = "EditToolStripMenuItem";
            this.EditToolStripMenuItem.Size = new System.Drawing.Size(75, 27);
            this.EditToolStripMenuItem.Text = "編集(&E)";
            // 
            // AddAttributeToolStripMenuItem
            // 
            this.AddAttributeToolStripMenuItem.Enabled = false;
            this.AddAttributeToolStripMenuItem.Name = "AddAttributeToolStripMenuItem";
            this.AddAttributeToolStripMenuItem.Size = new System.Drawing.Size(320, 28);
            this.AddAttributeToolStripMenuItem.Text = "現在のレイヤーにチップ属性を設定";
            this.AddAttributeToolStripMenuItem.Click += new System.EventHandler(this.AddAttributeToolStripMenuItem_Click);
            // 
            // EraserToolStripMenuItem
            // 
            this.EraserToolStripMenuItem.CheckOnClick = true;
            this.EraserToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("EraserToolStripMenuItem.Image")));
            this.EraserToolStripMenuItem.Name = "EraserToolStripMenuItem";
            this.EraserToolStripMenuItem.Size = new System.Drawing.Size(320, 28);
            this.EraserToolStripMenuItem.Text = "消しゴム";
            this.EraserToolStripMenuItem.CheckedChanged += new System.EventHandler(this.EraserToolStripMenuItem_CheckedChanged);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(317, 6);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(317, 6);
            // 
            // 表示VToolStripMenuItem
            // 
            this.表示VToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ChipWindowToolStripMenuItem,
            this.PropertyToolStripMenuItem,
            this.MinimapToolStripMenuItem,
            this.LayerListToolStripMenuItem,
            this.GridViewToolStripMenuItem});
            this.表示VToolStripMenuItem.Name = "表示VToolStripMenuItem";
            this.表示VToolStripMenuItem.Size = new System.Drawing.Size(76, 27);
            this.表示VToolStripMenuItem.Text = "表示(&V)";
            // 
            // ChipWindowToolStripMenuItem
            // 
            this.ChipWindowToolStripMenuItem.Checked = true;
            this.ChipWindowToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChipWindowToolStripMenuItem.Name = "ChipWindowToolStripMenuItem";
            this.ChipWindowToolStripMenuItem.Size = new System.Drawing.Size(230, 28);
            this.ChipWindowToolStripMenuItem.Text = "チップウインドウ";
            this.ChipWindowToolStripMenuItem.Click += new System.EventHandler(this.ChipWindowToolStripMenuItem_Click);
            // 
            // PropertyToolStripMenuItem
            // 
            this.PropertyToolStripMenuItem.Checked = true;
            this.PropertyToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.PropertyToolStripMenuItem.Name = "PropertyToolStripMenuItem";
            this.PropertyToolStripMenuItem.Size = new System.Drawing.Size(230, 28);
            this.PropertyToolStripMenuItem.Text = "プロパティウインドウ";
            this.PropertyToolStripMenuItem.Click += new System.EventHandler(this.PropertyToolStripMenuItem_Click);
            // 
            // MinimapToolStripMenuItem
            // 
            this.MinimapToolStripMenuItem.Checked = true;
            this.MinimapToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MinimapToolStripMenuItem.Name = "MinimapToolStripMenuItem";
            this.MinimapToolStripMenuItem.Size = new System.Drawing.Size(230, 28);
            this.MinimapToolStripMenuItem.Text = "ミニマップ";
            this.MinimapToolStripMenuItem.Click += new System.EventHandler(this.MinimapToolStripMenuItem_Click);
            // 
            // LayerListToolStripMenuItem
            // 
            this.LayerListToolStripMenuItem.Checked = true;
            this.LayerListToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.LayerListToolStripMenuItem.Name = "LayerListToolStripMenuItem";
            this.LayerListToolStripMenuItem.Size = new System.Drawing.Size(230, 28);
            this.LayerListToolStripMenuItem.Text = "レイヤーリスト";
            this.LayerListToolStripMenuItem.Click += new System.EventHandler(this.LayerListToolStripMenuItem_Click);
            // 
            // GridViewToolStripMenuItem
            // 
            this.GridViewToolStripMenuItem.Checked = true;
            this.GridViewToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.GridViewToolStripMenuItem.Name = "GridViewToolStripMenuItem";
            this.GridViewToolStripMenuItem.Size = new System.Drawing.Size(230, 28);
            this.GridViewToolStripMenuItem.Text = "グリッド表示";
            this.GridViewToolStripMenuItem.Click += new System.EventHandler(this.GridViewToolStripMenuItem_Click);
            // 
            // 設定ToolStripMenuItem
            // 
            this.設定ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OptionToolStripMenuItem,
            this.PluginToolStripMenuItem});
            this.設定ToolStripMenuItem.Name = "設定ToolStripMenuItem";
            this.設定ToolStripMenuItem.Size = new System.Drawing.Size(91, 27);
            this.設定ToolStripMenuItem.Text = "ツール(&T)";
            // 
            // PluginToolStripMenuItem
            // 
            this.PluginToolStripMenuItem.Name = "PluginToolStripMenuItem";
            this.PluginToolStripMenuItem.Size = new System.Drawing.Size(180, 28);
            this.PluginToolStripMenuItem.Text = "プラグイン(&P)";
            this.PluginToolStripMenuItem.Click += new System.EventHandler(this.PluginToolStripMenuItem_Click);
            // 
            // ヘルプHToolStripMenuItem
            // 
            this.ヘルプHToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HelpToolStripMenuItem,
            this.VersionToolStripMenuItem});
            this.ヘルプHToolStripMenuItem.Name = "ヘルプHToolStripMenuItem";
            this.ヘルプHToolStripMenuItem.Size = new System.Drawing.Size(92, 27);
            this.ヘルプHToolStripMenuItem.Text = "ヘルプ(&H)";
            // 
            // MainStatusStrip
            // 
            this.MainStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2});
            this.MainStatusStrip.Location = new System.Drawing.Point(0, 650);
            this.MainStatusStrip.Name = "MainStatusStrip";
            this.MainStatusStrip.Padding = new System.Windows.Forms.Padding(1, 0, 13, 0);
            this.MainStatusStrip.Size = new System.Drawing.Size(800, 28);
            this.MainStatusStrip.TabIndex = 1;
            this.MainStatusStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.AutoSize = false;
            this.toolStripStatusLabel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(168, 23);
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.AutoSize = false;
            this.toolStripStatusLabel2.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(168, 23);
            // 
            // MainToolStrip
            // 
            this.MainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewMapToolStripButton,
            this.OpenToolStripButton,
            this.SaveToolStripButton,
            this.toolStripSeparator4,
            this.AddLayerToolStripButton,
            this.EraserToolStripButton,
            this.toolStripSeparator10,
            this.UndoToolStripButton,
            this.RedoToolStripButton,
            this.toolStripSeparator11,
            this.CutToolStripButton,
            this.CopyToolStripButton,
            this.PasteToolStripButton,
            this.toolStripSeparator5,
            this.GridToolStripButton,
            this.toolStripSeparator9,
            this.OptionToolStripButton,
            this.toolStripSeparator6,
            this.HelpToolStripButton});
            this.MainToolStrip.Location = new System.Drawing.Point(0, 31);
            this.MainToolStrip.Name = "MainToolStrip";
            this.MainToolStrip.Size = new System.Drawing.Size(800, 25);
            this.MainToolStrip.TabIndex = 2;
            this.MainToolStrip.Text = "toolStrip1";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // MainContextMenuStrip
            // 
            this.MainContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ChipDataToolStripMenuItem,
            this.UserDataToolStripMenuItem});
            this.MainContextMenuStrip.Name = "MainContextMenuStrip";
            this.MainContextMenuStrip.Size = new System.Drawing.Size(246, 60);
            this.MainContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.MainContextMenuStrip_Opening);
            // 
            // ChipDataToolStripMenuItem
            // 
            this.ChipDataToolStripMenuItem.Name = "ChipDataToolStripMenuItem";
            this.ChipDataToolStripMenuItem.Size = new System.Drawing.Size(245, 28);
            this.ChipDataToolStripMenuItem.Text = "現在位置のチップを取得";
            // 
            // UserDataToolStripMenuItem
            // 
            this.UserDataToolStripMenuItem.Name = "UserDataToolStripMenuItem";
            this.UserDataToolStripMenuItem.Size = new System.Drawing.Size(245, 28);
            this.UserDataToolStripMenuItem.Text = "ユーザーデータセット";
            this.UserDataToolStripMenuItem.Click += new System.EventHandler(this.UserDataToolStripMenuItem_Click);
            // 
            // MapOpenFileDialog
            // 
            this.MapOpenFileDialog.Filter = "すべてのファイル|*.xml;|XMLファイル(*.xml)|*.xml";
            // 
            // MapSaveFileDialog
            // 
            this.MapSaveFileDialog.Filter = "XML(*.xml)|*.xml";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.SteelBlue;
            this.panel1.Controls.Add(this.MapPictureBox);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 56);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(800, 594);
            this.panel1.TabIndex = 4;
            // 
            // MapPictureBox
            // 
            this.MapPictureBox.BackColor = System.Drawing.Color.SteelBlue;
            this.MapPictureBox.ContextMenuStrip = this.MainContextMenuStrip;
            this.MapPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MapPictureBox.Location = new System.Drawing.Point(0, 0);
            this.MapPictureBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MapPictureBox.Name = "MapPictureBox";
            this.MapPictureBox.Size = new System.Drawing.Size(0, 0);
            this.MapPictureBox.TabIndex = 3;
            this.MapPictureBox.TabStop = false;
            this.MapPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MapPictureBox_MouseDown);
            this.MapPictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MapPictureBox_MouseMove);
            this.MapPictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.MapPictureBox_Paint);
            this.MapPictureBox.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.MapPictureBox_MouseDoubleClick);
            this.MapPictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MapPictureBox_MouseUp);
            // 
            // NewMapToolStripButton
            // 
            this.NewMapToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.NewMapToolStripButton.Image = global::KsMapEditor.Properties.Resources.layout_content;
            this.NewMapToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.NewMapToolStripButton.Name = "NewMapToolStripButton";
            this.NewMapToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.NewMapToolStripButton.Text = "新規マップ生成";
            this.NewMapToolStripButton.Click += new System.EventHandler(this.NewMapToolStripButton_Click);
            // 
            // OpenToolStripButton
            // 
            this.OpenToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.OpenToolStripButton.Image = global::KsMapEditor.Properties.Resources.folder;
            this.OpenToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.OpenToolStripButton.Name = "OpenToolStripButton";
            this.OpenToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.OpenToolStripButton.Text = "開く";
            this.OpenToolStripButton.Click += new System.EventHandler(this.OpenToolStripButton_Click);
            // 
            // SaveToolStripButton
            // 
            this.SaveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SaveToolStripButton.Image = global::KsMapEditor.Properties.Resources.action_save;
            this.SaveToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SaveToolStripButton.Name = "SaveToolStripButton";
            this.SaveToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.SaveToolStripButton.Text = "保存";
            this.SaveToolStripButton.Click += new System.EventHandler(this.SaveToolStripButton_Click);
            // 
            // AddLayerToolStripButton
            // 
            this.AddLayerToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.AddLayerToolStripButton.Image = global::KsMapEditor.Properties.Resources.map;
            this.AddLayerToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AddLayerToolStripButton.Name = "AddLayerToolStripButton";
            this.AddLayerToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.AddLayerToolStripButton.Text = "レイヤー追加";
            this.AddLayerToolStripButton.Click += new System.EventHandler(this.AddLayerToolStripButton_Click);
            // 
            // EraserToolStripButton
            // 
            this.EraserToolStripButton.CheckOnClick = true;
            this.EraserToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.EraserToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("EraserToolStripButton.Image")));
            this.EraserToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EraserToolStripButton.Name = "EraserToolStripButton";
            this.EraserToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.EraserToolStripButton.Text = "消しゴム";
            this.EraserToolStripButton.CheckedChanged += new System.EventHandler(this.EraserToolStripButton_CheckedChanged);
            // 
            // UndoToolStripButton
            // 
            this.UndoToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.UndoToolStripButton.Enabled = false;
            this.UndoToolStripButton.Image = global::KsMapEditor.Properties.Resources.arrow_undo;
            this.UndoToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.UndoToolStripButton.Name = "UndoToolStripButton";
            this.UndoToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.UndoToolStripButton.Text = "元に戻す";
            this.UndoToolStripButton.Click += new System.EventHandler(this.UndoToolStripButton_Click);
            // 
            // RedoToolStripButton
            // 
            this.RedoToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.RedoToolStripButton.Enabled = false;
            this.RedoToolStripButton.Image = global::KsMapEditor.Properties.Resources.arrow_redo;
            this.RedoToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.RedoToolStripButton.Name = "RedoToolStripButton";
            this.RedoToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.RedoToolStripButton.Text = "やり直し";
            this.RedoToolStripButton.Click += new System.EventHandler(this.RedoToolStripButton_Click);
            // 
            // CutToolStripButton
            // 
            this.CutToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.CutToolStripButton.Enabled = false;
            this.CutToolStripButton.Image = global::KsMapEditor.Properties.Resources.cut_red;
            this.CutToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CutToolStripButton.Name = "CutToolStripButton";
            this.CutToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.CutToolStripButton.Text = "切り取り";
            // 
            // CopyToolStripButton
            // 
            this.CopyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.CopyToolStripButton.Enabled = false;
            this.CopyToolStripButton.Image = global::KsMapEditor.Properties.Resources.copy;
            this.CopyToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CopyToolStripButton.Name = "CopyToolStripButton";
            this.CopyToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.CopyToolStripButton.Text = "コピー";
            // 
            // PasteToolStripButton
            // 
            this.PasteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.PasteToolStripButton.Enabled = false;
            this.PasteToolStripButton.Image = global::KsMapEditor.Properties.Resources.paste_plain;
            this.PasteToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PasteToolStripButton.Name = "PasteToolStripButton";
            this.PasteToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.PasteToolStripButton.Text = "貼り付け";
            // 
            // GridToolStripButton
            // 
            this.GridToolStripButton.BackColor = System.Drawing.SystemColors.Control;
            this.GridToolStripButton.Checked = true;
            this.GridToolStripButton.CheckOnClick = true;
            this.GridToolStripButton.CheckState = System.Windows.Forms.CheckState.Checked;
            this.GridToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.GridToolStripButton.Image = global::KsMapEditor.Properties.Resources.table;
            this.GridToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.GridToolStripButton.Name = "GridToolStripButton";
            this.GridToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.GridToolStripButton.Text = "グリッド表示";
            this.GridToolStripButton.CheckedChanged += new System.EventHandler(this.GridToolStripButton_CheckedChanged);
            // 
            // OptionToolStripButton
            // 
            this.OptionToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.OptionToolStripButton.Image = global::KsMapEditor.Properties.Resources.wrench_orange;
            this.OptionToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.OptionToolStripButton.Name = "OptionToolStripButton";
            this.OptionToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.OptionToolStripButton.Text = "オプション";
            this.OptionToolStripButton.Click += new System.EventHandler(this.OptionToolStripButton_Click);
            // 
            // HelpToolStripButton
            // 
            this.HelpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.HelpToolStripButton.Image = global::KsMapEditor.Properties.Resources.book;
            this.HelpToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.HelpToolStripButton.Name = "HelpToolStripButton";
            this.HelpToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.HelpToolStripButton.Text = "ヘルプ";
            // 
            // NewMapCreateMenuItem
            // 
            this.NewMapCreateMenuItem.Image = global::KsMapEditor.Properties.Resources.layout_content;
            this.NewMapCreateMenuItem.Name = "NewMapCreateMenuItem";
            this.NewMapCreateMenuItem.ShortcutKeyDisplayString = "Ctrl+N";
            this.NewMapCreateMenuItem.Size = new System.Drawing.Size(269, 28);
            this.NewMapCreateMenuItem.Text = "新規マップ作成(&N)";
            this.NewMapCreateMenuItem.Click += new System.EventHandler(this.NewMapCreateMenuItem_Click);
            // 
            // OpenToolStripMenuItem
            // 
            this.OpenToolStripMenuItem.Image = global::KsMapEditor.Properties.Resources.folder;
            this.OpenToolStripMenuItem.Name = "OpenToolStripMenuItem";
            this.OpenToolStripMenuItem.Size = new System.Drawing.Size(269, 28);
            this.OpenToolStripMenuItem.Text = "開く(&O)";
            this.OpenToolStripMenuItem.Click += new System.EventHandler(this.OpenToolStripMenuItem_Click);
            // 
            // SaveToolStripMenuItem
            // 
            this.SaveToolStripMenuItem.Image = global::KsMapEditor.Properties.Resources.action_save;
            this.SaveToolStripMenuItem.Name = "SaveToolStripMenuItem";
            this.SaveToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+S";
            this.SaveToolStripMenuItem.Size = new System.Drawing.Size(269, 28);
            this.SaveToolStripMenuItem.Text = "保存(&S)";
            this.SaveToolStripMenuItem.Click += new System.EventHandler(this.SaveToolStripMenuItem_Click);
            // 
            // QuitToolStripMenuItem
            // 
            this.QuitToolStripMenuItem.Image = global::KsMapEditor.Properties.Resources.door_out;
            this.QuitToolStripMenuItem.Name = "QuitToolStripMenuItem";
            this.QuitToolStripMenuItem.Size = new System.Drawing.Size(269, 28);
            this.QuitToolStripMenuItem.Text = "終了(&X)";
            this.QuitToolStripMenuItem.Click += new System.EventHandler(this.QuitToolStripMenuItem_Click);
            // 
            // AddLayerToolStripMenuItem
            // 
            this.AddLayerToolStripMenuItem.Image = global::KsMapEditor.Properties.Resources.map;
            this.AddLayerToolStripMenuItem.Name = "AddLayerToolStripMenuItem";
            this.AddLayerToolStripMenuItem.Size = new System.Drawing.Size(320, 28);
            this.AddLayerToolStripMenuItem.Text = "レイヤー追加";
            this.AddLayerToolStripMenuItem.Click += new System.EventHandler(this.AddLayerToolStripMenuItem_Click);
            // 
            // UndoToolStripMenuItem
            // 
            this.UndoToolStripMenuItem.Enabled = false;
            this.UndoToolStripMenuItem.Image = global::KsMapEditor.Properties.Resources.arrow_undo;
            this.UndoToolStripMenuItem.Name = "UndoToolStripMenuItem";
            this.UndoToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+Z";
            this.UndoToolStripMenuItem.Size = new System.Drawing.Size(320, 28);
            this.UndoToolStripMenuItem.Text = "元に戻す(&U)";
            this.UndoToolStripMenuItem.Click += new System.EventHandler(this.UndoToolStripMenuItem_Click);
            // 
            // RedoToolStripMenuItem
            // 
            this.RedoToolStripMenuItem.Enabled = false;
            this.RedoToolStripMenuItem.Image = global::KsMapEditor.Properties.Resources.arrow_redo;
            this.RedoToolStripMenuItem.Name = "RedoToolStripMenuItem";
            this.RedoToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+Y";
            this.RedoToolStripMenuItem.Size = new System.Drawing.Size(320, 28);
            this.RedoToolStripMenuItem.Text = "やり直し(&R)";
            this.RedoToolStripMenuItem.Click += new System.EventHandler(this.RedoToolStripMenuItem_Click);
            // 
            // CutToolStripMenuItem
            // 
            this.CutToolStripMenuItem.Enabled = false;
            this.CutToolStripMenuItem.Image = global::KsMapEditor.Properties.Resources.cut_red;
            this.CutToolStripMenuItem.Name = "CutToolStripMenuItem";
            this.CutToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+X";
            this.CutToolStripMenuItem.Size = new System.Drawing.Size(320, 28);
            this.CutToolStripMenuItem.Text = "切り取り(&T)";
            // 
            // CopyToolStripMenuItem
            // 
            this.CopyToolStripMenuItem.Enabled = false;
            this.CopyToolStripMenuItem.Image = global::KsMapEditor.Properties.Resources.copy;
            this.CopyToolStripMenuItem.Name = "CopyToolStripMenuItem";
            this.CopyToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+C";
            this.CopyToolStripMenuItem.Size = new System.Drawing.Size(320, 28);
            this.CopyToolStripMenuItem.Text = "コピー(&C)";
            // 
            // PasteToolStripMenuItem
            // 
            this.PasteToolStripMenuItem.Enabled = false;
            this.PasteToolStripMenuItem.Image = global::KsMapEditor.Properties.Resources.paste_plain;
            this.PasteToolStripMenuItem.Name = "PasteToolStripMenuItem";
            this.PasteToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+V";
            this.PasteToolStripMenuItem.Size = new System.Drawing.Size(320, 28);
            this.PasteToolStripMenuItem.Text = "貼り付け(&P)";
            // 
            // OptionToolStripMenuItem
            // 
            this.OptionToolStripMenuItem.Image = global::KsMapEditor.Properties.Resources.wrench_orange;
            this.OptionToolStripMenuItem.Name = "OptionToolStripMenuItem";
            this.OptionToolStripMenuItem.Size = new System.Drawing.Size(180, 28);
            this.OptionToolStripMenuItem.Text = "オプション(&O)";
            this.OptionToolStripMenuItem.Click += new System.EventHandler(this.OptionToolStripMenuItem_Click);
            // 
            // HelpToolStripMenuItem
            // 
            this.HelpToolStripMenuItem.Image = global::KsMapEditor.Properties.Resources.book;
            this.HelpToolStripMenuItem.Name = "HelpToolStripMenuItem";
            this.HelpToolStripMenuItem.ShortcutKeyDisplayString = "F1";
            this.HelpToolStripMenuItem.Size = new System.Drawing.Size(209, 28);
            this.HelpToolStripMenuItem.Text = "ヘルプ(&H)";
            // 
            // VersionToolStripMenuItem
            // 
            this.VersionToolStripMenuItem.Image = global::KsMapEditor.Properties.Resources.help;
            this.VersionToolStripMenuItem.Name = "VersionToolStripMenuItem";
            this.VersionToolStripMenuItem.Size = new System.Drawing.Size(209, 28);
            this.VersionToolStripMenuItem.Text = "バージョン情報(&A)";
            this.VersionToolStripMenuItem.Click += new System.EventHandler(this.VersionToolStripMenuItem_Click);
            // 
            // KsMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 678);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.MainToolStrip);
            this.Controls.Add(this.MainStatusStrip);
            this.Controls.Add(this.MainMenuStrip);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "KsMainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "KSマップエディタ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.KsMainForm_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KsMainForm_KeyDown);
            this.Load += new System.EventHandler(this.KsMainForm_Load);
            this.MainMenuStrip.ResumeLayout(false);
            this.MainMenuStrip.PerformLayout();
            this.MainStatusStrip.ResumeLayout(false);
            this.MainStatusStrip.PerformLayout();
            this.MainToolStrip.ResumeLayout(false);
            this.MainToolStrip.PerformLayout();
            this.MainContextMenuStrip.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MapPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip MainMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem ファイルFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem QuitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ヘルプHToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem VersionToolStripMenuItem;
        private System.Windows.Forms.StatusStrip MainStatusStrip;
        private System.Windows.Forms.ToolStrip MainToolStrip;
        private System.Windows.Forms.ToolStripMenuItem EditToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton NewMapToolStripButton;
        private System.Windows.Forms.ToolStripButton OpenToolStripButton;
        private System.Windows.Forms.ToolStripButton SaveToolStripButton;
        private System.Windows.Forms.PictureBox MapPictureBox;
        private System.Windows.Forms.ToolStripMenuItem NewMapCreateMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OpenToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem OverWriteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 表示VToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 設定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OptionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AddLayerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SaveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PropertyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ChipWindowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MinimapToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ContextMenuStrip MainContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem LayerListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ChipDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem UserDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AddAttributeToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog MapOpenFileDialog;
        private System.Windows.Forms.SaveFileDialog MapSaveFileDialog;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripMenuItem PluginToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton AddLayerToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton OptionToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton GridToolStripButton;
        private System.Windows.Forms.ToolStripMenuItem GridViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton HelpToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem UndoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem RedoToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton UndoToolStripButton;
        private System.Windows.Forms.ToolStripButton RedoToolStripButton;
        private System.Windows.Forms.ToolStripMenuItem CopyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem EraserToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton EraserToolStripButton;
        private System.Windows.Forms.ToolStripMenuItem CutToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripButton CutToolStripButton;
        private System.Windows.Forms.ToolStripButton CopyToolStripButton;
        private System.Windows.Forms.ToolStripButton PasteToolStripButton;
    }
}
