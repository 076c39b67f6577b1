namespace KsMapEditor
{
    partial class KsMainWindowOption
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.GridLineColorBtn = new System.Windows.Forms.Button();
            this.GridLineStyleComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.SelectLineColorBtn = new System.Windows.Forms.Button();
            this.SelectLineStyleComboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.SelectBrushColorBtn = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.SelectColorDialog = new System.Windows.Forms.ColorDialog();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.ClearColorBtn = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(32, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "ラインカラー";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.GridLineColorBtn);
            this.groupBox1.Controls.Add(this.GridLineStyleComboBox);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(16, 14);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(315, 89);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "グリッド";
            // 
            // GridLineColorBtn
            // 
            this.GridLineColorBtn.BackColor = System.Drawing.Color.Yellow;
            this.GridLineColorBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GridLineColorBtn.Location = new System.Drawing.Point(161, 18);
            this.GridLineColorBtn.Name = "GridLineColorBtn";
            this.GridLineColorBtn.Size = new System.Drawing.Size(121, 23);
            this.GridLineColorBtn.TabIndex = 3;
            this.GridLineColorBtn.UseVisualStyleBackColor = false;
            this.GridLineColorBtn.Click += new System.EventHandler(this.GridLineColorBtn_Click);
            // 
            // GridLineStyleComboBox
            // 
            this.GridLineStyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GridLineStyleComboBox.FormattingEnabled = true;
            this.GridLineStyleComboBox.Items.AddRange(new object[] {
            "ライン",
            "破線",
            "点線"});
            this.GridLineStyleComboBox.Location = new System.Drawing.Point(161, 56);
            this.GridLineStyleComboBox.Name = "GridLineStyleComboBox";
            this.GridLineStyleComboBox.Size = new System.Drawing.Size(121, 20);
            this.GridLineStyleComboBox.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(32, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "ラインスタイル";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox2.Controls.Add(this.SelectBrushColorBtn);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.SelectLineColorBtn);
            this.groupBox2.Controls.Add(this.SelectLineStyleComboBox);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Location = new System.Drawing.Point(16, 118);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(315, 143);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "選択枠";
            // 
            // SelectLineColorBtn
            // 
            this.SelectLineColorBtn.BackColor = System.Drawing.Color.Red;
            this.SelectLineColorBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SelectLineColorBtn.Location = new System.Drawing.Point(161, 22);
            this.SelectLineColorBtn.Name = "SelectLineColorBtn";
            this.SelectLineColorBtn.Size = new System.Drawing.Size(121, 23);
            this.SelectLineColorBtn.TabIndex = 3;
            this.SelectLineColorBtn.UseVisualStyleBackColor = false;
            this.SelectLineColorBtn.Click += new System.EventHandler(this.SelectLineColorBtn_Click);
            // 
            // SelectLineStyleComboBox
            // 
            this.SelectLineStyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SelectLineStyleComboBox.FormattingEnabled = true;
            this.SelectLineStyleComboBox.Items.AddRange(new object[] {
            "ライン",
            "破線",
            "点線"});
            this.SelectLineStyleComboBox.Location = new System.Drawing.Point(161, 65);
            this.SelectLineStyleComboBox.Name = "SelectLineStyleComboBox";
            this.SelectLineStyleComboBox.Size = new System.Drawing.Size(121, 20);
            this.SelectLineStyleComboBox.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(32, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "選択ラインスタイル";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(32, 27);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(82, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "選択ラインカラー";
            // 
            // SelectBrushColorBtn
            // 
            this.SelectBrushColorBtn.BackColor = System.Drawing.Color.White;
            this.SelectBrushColorBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SelectBrushColorBtn.Location = new System.Drawing.Point(161, 104);
            this.SelectBrushColorBtn.Name = "SelectBrushColorBtn";
            this.SelectBrushColorBtn.Size = new System.Drawing.Size(121, 23);
            this.SelectBrushColorBtn.TabIndex = 5;
            this.SelectBrushColorBtn.UseVisualStyleBackColor = false;
            this.SelectBrushColorBtn.Click += new System.EventHandler(this.SelectBrushColorBtn_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(32, 109);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "塗りつぶしカラー";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.ClearColorBtn);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Location = new System.Drawing.Point(16, 276);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(315, 58);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "画面";
            // 
            // ClearColorBtn
            // 
            this.ClearColorBtn.BackColor = System.Drawing.Color.SteelBlue;
            this.ClearColorBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ClearColorBtn.Location = new System.Drawing.Point(161, 18);
            this.ClearColorBtn.Name = "ClearColorBtn";
            this.ClearColorBtn.Size = new System.Drawing.Size(121, 23);
            this.ClearColorBtn.TabIndex = 3;
            this.ClearColorBtn.UseVisualStyleBackColor = false;
            this.ClearColorBtn.Click += new System.EventHandler(this.ClearColorBtn_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(32, 23);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(66, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "クリアーカラー";
            // 
            // KsMainWindowOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CategoryPath = "ウインドウ設定\\\\メインウインドウ";
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.DisplayName = "メインウインドウ";
            this.Name = "KsMainWindowOption";
            this.Size = new System.Drawing.Size(385, 366);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button GridLineColorBtn;
        private System.Windows.Forms.ComboBox GridLineStyleComboBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button SelectBrushColorBtn;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button SelectLineColorBtn;
        private System.Windows.Forms.ComboBox SelectLineStyleComboBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ColorDialog SelectColorDialog;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button ClearColorBtn;
        private System.Windows.Forms.Label label7;
    }
}
