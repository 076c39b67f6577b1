namespace KsMapEditor
{
    partial class KsAttributeForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.AttributeGroupBox = new System.Windows.Forms.GroupBox();
            this.AttributeCheckBox = new System.Windows.Forms.CheckBox();
            this.TypeCheckBox = new System.Windows.Forms.CheckBox();
            this.AttributeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.TypeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.OKBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.AttributePictureBox = new System.Windows.Forms.PictureBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.AttributeGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AttributeNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TypeNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AttributePictureBox)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // AttributeGroupBox
            // 
            this.AttributeGroupBox.Controls.Add(this.AttributeCheckBox);
            this.AttributeGroupBox.Controls.Add(this.TypeCheckBox);
            this.AttributeGroupBox.Controls.Add(this.AttributeNumericUpDown);
            this.AttributeGroupBox.Controls.Add(this.TypeNumericUpDown);
            this.AttributeGroupBox.Location = new System.Drawing.Point(12, 12);
            this.AttributeGroupBox.Name = "AttributeGroupBox";
            this.AttributeGroupBox.Size = new System.Drawing.Size(262, 105);
            this.AttributeGroupBox.TabIndex = 1;
            this.AttributeGroupBox.TabStop = false;
            this.AttributeGroupBox.Text = "属性設定";
            // 
            // AttributeCheckBox
            // 
            this.AttributeCheckBox.AutoSize = true;
            this.AttributeCheckBox.Checked = true;
            this.AttributeCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.AttributeCheckBox.Location = new System.Drawing.Point(23, 66);
            this.AttributeCheckBox.Name = "AttributeCheckBox";
            this.AttributeCheckBox.Size = new System.Drawing.Size(59, 19);
            this.AttributeCheckBox.TabIndex = 4;
            this.AttributeCheckBox.Text = "属性";
            this.AttributeCheckBox.UseVisualStyleBackColor = true;
            // 
            // TypeCheckBox
            // 
            this.TypeCheckBox.AutoSize = true;
            this.TypeCheckBox.Checked = true;
            this.TypeCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TypeCheckBox.Location = new System.Drawing.Point(23, 31);
            this.TypeCheckBox.Name = "TypeCheckBox";
            this.TypeCheckBox.Size = new System.Drawing.Size(61, 19);
            this.TypeCheckBox.TabIndex = 3;
            this.TypeCheckBox.Text = "タイプ";
            this.TypeCheckBox.UseVisualStyleBackColor = true;
            // 
            // AttributeNumericUpDown
            // 
            this.AttributeNumericUpDown.Location = new System.Drawing.Point(104, 66);
            this.AttributeNumericUpDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.AttributeNumericUpDown.Name = "AttributeNumericUpDown";
            this.AttributeNumericUpDown.Size = new System.Drawing.Size(113, 22);
            this.AttributeNumericUpDown.TabIndex = 1;
            this.AttributeNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.AttributeNumericUpDown.ValueChanged += new System.EventHandler(this.AttributeNumericUpDown_ValueChanged);
            // 
            // TypeNumericUpDown
            // 
            this.TypeNumericUpDown.Location = new System.Drawing.Point(104, 31);
            this.TypeNumericUpDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.TypeNumericUpDown.Name = "TypeNumericUpDown";
            this.TypeNumericUpDown.Size = new System.Drawing.Size(113, 22);
            this.TypeNumericUpDown.TabIndex = 0;
            this.TypeNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TypeNumericUpDown.ValueChanged += new System.EventHandler(this.TypeNumericUpDown_ValueChanged);
            // 
            // OKBtn
            // 
            this.OKBtn.Location = new System.Drawing.Point(338, 30);
            this.OKBtn.Name = "OKBtn";
            this.OKBtn.Size = new System.Drawing.Size(112, 32);
            this.OKBtn.TabIndex = 2;
            this.OKBtn.Text = "OK";
            this.OKBtn.UseVisualStyleBackColor = true;
            this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(338, 71);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(112, 32);
            this.CancelBtn.TabIndex = 7;
            this.CancelBtn.Text = "キャンセル";
            this.CancelBtn.UseVisualStyleBackColor = true;
            // 
            // AttributePictureBox
            // 
            this.AttributePictureBox.BackColor = System.Drawing.Color.Black;
            this.AttributePictureBox.Location = new System.Drawing.Point(0, 0);
            this.AttributePictureBox.Name = "AttributePictureBox";
            this.AttributePictureBox.Size = new System.Drawing.Size(512, 512);
            this.AttributePictureBox.TabIndex = 0;
            this.AttributePictureBox.TabStop = false;
            this.AttributePictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.AttributePictureBox_Paint);
            this.AttributePictureBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.AttributePictureBox_MouseClick);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AutoScroll = true;
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.Black;
            this.splitContainer1.Panel1.Controls.Add(this.AttributePictureBox);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.AttributeGroupBox);
            this.splitContainer1.Panel2.Controls.Add(this.CancelBtn);
            this.splitContainer1.Panel2.Controls.Add(this.OKBtn);
            this.splitContainer1.Size = new System.Drawing.Size(513, 657);
            this.splitContainer1.SplitterDistance = 509;
            this.splitContainer1.SplitterWidth = 10;
            this.splitContainer1.TabIndex = 8;
            this.splitContainer1.TabStop = false;
            // 
            // KsAttributeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new System.Drawing.Size(513, 657);
            this.Controls.Add(this.splitContainer1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KsAttributeForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "チップ属性設定";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.KsAttributeForm_Load);
            this.AttributeGroupBox.ResumeLayout(false);
            this.AttributeGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AttributeNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TypeNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AttributePictureBox)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox AttributePictureBox;
        private System.Windows.Forms.GroupBox AttributeGroupBox;
        private System.Windows.Forms.NumericUpDown AttributeNumericUpDown;
        private System.Windows.Forms.NumericUpDown TypeNumericUpDown;
        private System.Windows.Forms.Button OKBtn;
        private System.Windows.Forms.CheckBox TypeCheckBox;
        private System.Windows.Forms.CheckBox AttributeCheckBox;
        private System.Windows.Forms.Button CancelBtn;
        private System.Windows.Forms.SplitContainer splitContainer1;
    }
}
