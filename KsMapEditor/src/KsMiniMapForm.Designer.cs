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
            this.MipMapPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.MipMapPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // MipMapPictureBox
            // 
            this.MipMapPictureBox.BackColor = System.Drawing.Color.SteelBlue;
            this.MipMapPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MipMapPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MipMapPictureBox.Location = new System.Drawing.Point(6, 6);
            this.MipMapPictureBox.Name = "MipMapPictureBox";
            this.MipMapPictureBox.Size = new System.Drawing.Size(200, 200);
            this.MipMapPictureBox.TabIndex = 0;
            this.MipMapPictureBox.TabStop = false;
            this.MipMapPictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.MipMapPictureBox_Paint);
            // 
            // KsMiniMapForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(212, 212);
            this.Controls.Add(this.MipMapPictureBox);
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
            ((System.ComponentModel.ISupportInitialize)(this.MipMapPictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox MipMapPictureBox;
    }
}
