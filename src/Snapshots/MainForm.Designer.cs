namespace Snapshots
{
    partial class MainForm
    {
        private void InitializeComponent()
        {
            this.editImageFormat = new LansaNix.EditImageFormat();
            this.SnapshotBtn = new System.Windows.Forms.Button();
            this.TriggerCounterBtn = new System.Windows.Forms.Button();
            this.GpioBtn = new System.Windows.Forms.Button();
            this.AboutBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // editImageFormat
            // 
            this.editImageFormat.Location = new System.Drawing.Point(12, 12);
            this.editImageFormat.Name = "editImageFormat";
            this.editImageFormat.TabIndex = 0;
            // 
            // SnapshotBtn
            // 
            this.SnapshotBtn.Enabled = false;
            this.SnapshotBtn.Location = new System.Drawing.Point(234, 18);
            this.SnapshotBtn.Name = "SnapshotBtn";
            this.SnapshotBtn.Size = new System.Drawing.Size(100, 23);
            this.SnapshotBtn.TabIndex = 1;
            this.SnapshotBtn.Text = "&Snapshot";
            this.SnapshotBtn.UseVisualStyleBackColor = true;
            this.SnapshotBtn.Click += new System.EventHandler(this.SnapshotBtn_Click);
            // 
            // TriggerCounterBtn
            // 
            this.TriggerCounterBtn.Enabled = false;
            this.TriggerCounterBtn.Location = new System.Drawing.Point(234, 47);
            this.TriggerCounterBtn.Name = "TriggerCounterBtn";
            this.TriggerCounterBtn.Size = new System.Drawing.Size(100, 23);
            this.TriggerCounterBtn.TabIndex = 2;
            this.TriggerCounterBtn.Text = "&Trigger Counter";
            this.TriggerCounterBtn.UseVisualStyleBackColor = true;
            this.TriggerCounterBtn.Click += new System.EventHandler(this.TriggerCounterBtn_Click);
            // 
            // GpioBtn
            // 
            this.GpioBtn.Enabled = false;
            this.GpioBtn.Location = new System.Drawing.Point(234, 76);
            this.GpioBtn.Name = "GpioBtn";
            this.GpioBtn.Size = new System.Drawing.Size(100, 23);
            this.GpioBtn.TabIndex = 3;
            this.GpioBtn.Text = "&GPIO";
            this.GpioBtn.UseVisualStyleBackColor = true;
            this.GpioBtn.Click += new System.EventHandler(this.GpioBtn_Click);
            // 
            // AboutBtn
            // 
            this.AboutBtn.Location = new System.Drawing.Point(234, 128);
            this.AboutBtn.Name = "AboutBtn";
            this.AboutBtn.Size = new System.Drawing.Size(100, 23);
            this.AboutBtn.TabIndex = 4;
            this.AboutBtn.Text = "&About";
            this.AboutBtn.UseVisualStyleBackColor = true;
            this.AboutBtn.Click += new System.EventHandler(this.AboutBtn_Click);
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(346, 169);
            this.Controls.Add(this.editImageFormat);
            this.Controls.Add(this.SnapshotBtn);
            this.Controls.Add(this.TriggerCounterBtn);
            this.Controls.Add(this.GpioBtn);
            this.Controls.Add(this.AboutBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = "Snapshots";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.ResumeLayout(false);

        }

        private LansaNix.EditImageFormat editImageFormat;
        private System.Windows.Forms.Button SnapshotBtn;
        private System.Windows.Forms.Button TriggerCounterBtn;
        private System.Windows.Forms.Button GpioBtn;
        private System.Windows.Forms.Button AboutBtn;
    }
}
