namespace KsMapEditor
{
    partial class KsMiniMapForm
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
            this.MiniMapPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.MiniMapPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // MiniMapPictureBox
            // 
            this.MiniMapPictureBox.BackColor = System.Drawing.Color.SteelBlue;
            this.MiniMapPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MiniMapPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MiniMapPictureBox.Location = new System.Drawing.Point(6, 6);
            this.MiniMapPictureBox.Name = "MiniMapPictureBox";
            this.MiniMapPictureBox.Size = new System.Drawing.Size(200, 200);
            this.MiniMapPictureBox.TabIndex = 0;
            this.MiniMapPictureBox.TabStop = false;
            this.MiniMapPictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.MiniMapPictureBox_Paint);
            // 
            // KsMiniMapForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(212, 212);
            this.Controls.Add(this.MiniMapPictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KsMiniMapForm";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "ミニマップ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.KsMiniMapForm_FormClosing);
            this.Load += new System.EventHandler(this.KsMiniMapForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.MiniMapPictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox MiniMapPictureBox;
    }
}
