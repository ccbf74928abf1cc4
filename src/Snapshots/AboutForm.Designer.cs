namespace Snapshots
{
    partial class AboutForm
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
            this.textBox = new System.Windows.Forms.TextBox();
            this.AboutSaveBtn = new System.Windows.Forms.Button();
            this.AboutOkBtn = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.LogoPB = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPB)).BeginInit();
            this.SuspendLayout();
            // 
            // textBox
            // 
            this.textBox.BackColor = System.Drawing.SystemColors.Control;
            this.textBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox.Location = new System.Drawing.Point(12, 78);
            this.textBox.Multiline = true;
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(367, 149);
            this.textBox.TabIndex = 25;
            // 
            // AboutSaveBtn
            // 
            this.AboutSaveBtn.Location = new System.Drawing.Point(304, 233);
            this.AboutSaveBtn.Name = "AboutSaveBtn";
            this.AboutSaveBtn.Size = new System.Drawing.Size(75, 23);
            this.AboutSaveBtn.TabIndex = 24;
            this.AboutSaveBtn.Text = "Save";
            this.AboutSaveBtn.UseVisualStyleBackColor = true;
            this.AboutSaveBtn.Click += new System.EventHandler(this.AboutSaveBtn_Click);
            // 
            // AboutOkBtn
            // 
            this.AboutOkBtn.Location = new System.Drawing.Point(22, 233);
            this.AboutOkBtn.Name = "AboutOkBtn";
            this.AboutOkBtn.Size = new System.Drawing.Size(75, 23);
            this.AboutOkBtn.TabIndex = 23;
            this.AboutOkBtn.Text = "OK";
            this.AboutOkBtn.UseVisualStyleBackColor = true;
            this.AboutOkBtn.Click += new System.EventHandler(this.AboutOkBtn_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Old English Text MT", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(170, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(198, 20);
            this.label3.TabIndex = 22;
            this.label3.Text = "Snapshots Application 1.0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(171, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(204, 13);
            this.label2.TabIndex = 21;
            this.label2.Text = "Copyright (C) 2010  Northwind Optics Ltd";
            // 
            // LogoPB
            // 
            this.LogoPB.Image = ((System.Drawing.Image)(resources.GetObject("LogoPB.Image")));
            this.LogoPB.InitialImage = null;
            this.LogoPB.Location = new System.Drawing.Point(6, 7);
            this.LogoPB.Name = "LogoPB";
            this.LogoPB.Size = new System.Drawing.Size(157, 65);
            this.LogoPB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LogoPB.TabIndex = 20;
            this.LogoPB.TabStop = false;
            // 
            // AboutForm
            // 
            this.ClientSize = new System.Drawing.Size(391, 266);
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.AboutSaveBtn);
            this.Controls.Add(this.AboutOkBtn);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.LogoPB);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.Text = "About Demosaicing Application";
            this.Load += new System.EventHandler(this.AboutForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.LogoPB)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox textBox;
        private System.Windows.Forms.Button AboutSaveBtn;
        private System.Windows.Forms.Button AboutOkBtn;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox LogoPB;
    }
}
