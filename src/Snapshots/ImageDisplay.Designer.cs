namespace Snapshots
{
    partial class imageDisplay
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(imageDisplay));
            this.imagePB = new System.Windows.Forms.PictureBox();
            this.ZoomCMS = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.imageMS = new System.Windows.Forms.MenuStrip();
            this.imageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.imagePB)).BeginInit();
            this.ZoomCMS.SuspendLayout();
            this.imageMS.SuspendLayout();
            this.SuspendLayout();
            // 
            // imagePB
            // 
            this.imagePB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imagePB.ContextMenuStrip = this.ZoomCMS;
            this.imagePB.Location = new System.Drawing.Point(0, 24);
            this.imagePB.Name = "imagePB";
            this.imagePB.Size = new System.Drawing.Size(292, 238);
            this.imagePB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imagePB.TabIndex = 0;
            this.imagePB.TabStop = false;
            this.imagePB.MouseHover += new System.EventHandler(this.imagePB_MouseHover);
            // 
            // ZoomCMS
            // 
            this.ZoomCMS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem8,
            this.toolStripMenuItem9,
            this.toolStripMenuItem10,
            this.toolStripMenuItem11,
            this.toolStripMenuItem12,
            this.toolStripMenuItem13});
            this.ZoomCMS.Name = "contextMenuStrip1";
            this.ZoomCMS.Size = new System.Drawing.Size(104, 136);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(103, 22);
            this.toolStripMenuItem8.Text = "25%";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.zoom_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(103, 22);
            this.toolStripMenuItem9.Text = "50%";
            this.toolStripMenuItem9.Click += new System.EventHandler(this.zoom_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(103, 22);
            this.toolStripMenuItem10.Text = "100%";
            this.toolStripMenuItem10.Click += new System.EventHandler(this.zoom_Click);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(103, 22);
            this.toolStripMenuItem11.Text = "200%";
            this.toolStripMenuItem11.Click += new System.EventHandler(this.zoom_Click);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(103, 22);
            this.toolStripMenuItem12.Text = "400%";
            this.toolStripMenuItem12.Click += new System.EventHandler(this.zoom_Click);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(103, 22);
            this.toolStripMenuItem13.Text = "800%";
            this.toolStripMenuItem13.Click += new System.EventHandler(this.zoom_Click);
            // 
            // imageMS
            // 
            this.imageMS.AllowMerge = false;
            this.imageMS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.imageToolStripMenuItem});
            this.imageMS.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.imageMS.Location = new System.Drawing.Point(0, 0);
            this.imageMS.Name = "imageMS";
            this.imageMS.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.imageMS.Size = new System.Drawing.Size(292, 24);
            this.imageMS.TabIndex = 1;
            // 
            // imageToolStripMenuItem
            // 
            this.imageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveTSMItem,
            this.zoomTSMItem});
            this.imageToolStripMenuItem.Name = "imageToolStripMenuItem";
            this.imageToolStripMenuItem.Size = new System.Drawing.Size(49, 20);
            this.imageToolStripMenuItem.Text = "&Image";
            // 
            // saveTSMItem
            // 
            this.saveTSMItem.Name = "saveTSMItem";
            this.saveTSMItem.Size = new System.Drawing.Size(100, 22);
            this.saveTSMItem.Text = "&Save";
            this.saveTSMItem.Click += new System.EventHandler(this.saveImageToFile);
            // 
            // zoomTSMItem
            // 
            this.zoomTSMItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6,
            this.toolStripMenuItem7});
            this.zoomTSMItem.Name = "zoomTSMItem";
            this.zoomTSMItem.Size = new System.Drawing.Size(100, 22);
            this.zoomTSMItem.Text = "&Zoom";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(103, 22);
            this.toolStripMenuItem2.Text = "25%";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.zoom_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(103, 22);
            this.toolStripMenuItem3.Text = "50%";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.zoom_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(103, 22);
            this.toolStripMenuItem4.Text = "100%";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.zoom_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(103, 22);
            this.toolStripMenuItem5.Text = "200%";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.zoom_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(103, 22);
            this.toolStripMenuItem6.Text = "400%";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.zoom_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(103, 22);
            this.toolStripMenuItem7.Text = "800%";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.zoom_Click);
            // 
            // imageDisplay
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(292, 262);
            this.Controls.Add(this.imagePB);
            this.Controls.Add(this.imageMS);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.imageMS;
            this.Name = "imageDisplay";
            this.Text = "image";
            this.Load += new System.EventHandler(this.imageDisplay_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.imageDisplay_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.imagePB)).EndInit();
            this.ZoomCMS.ResumeLayout(false);
            this.imageMS.ResumeLayout(false);
            this.imageMS.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.PictureBox imagePB;
        private System.Windows.Forms.MenuStrip imageMS;
        private System.Windows.Forms.ToolStripMenuItem imageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveTSMItem;
        private System.Windows.Forms.ToolStripMenuItem zoomTSMItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ContextMenuStrip ZoomCMS;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem13;
    }
}
