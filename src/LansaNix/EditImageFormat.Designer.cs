namespace LansaNix
{
    partial class EditImageFormat
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.numericUpDownWidth = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxImageFormat = new System.Windows.Forms.GroupBox();
            this.buttonCenter = new System.Windows.Forms.Button();
            this.ButtonMax = new System.Windows.Forms.Button();
            this.checkBox16Bit = new System.Windows.Forms.CheckBox();
            this.checkBoxBinning = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownSubY = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownSubX = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownY = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownX = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownHeight = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidth)).BeginInit();
            this.groupBoxImageFormat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSubY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSubX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeight)).BeginInit();
            this.SuspendLayout();
            // 
            // numericUpDownWidth
            // 
            this.numericUpDownWidth.Location = new System.Drawing.Point(94, 14);
            this.numericUpDownWidth.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numericUpDownWidth.Name = "numericUpDownWidth";
            this.numericUpDownWidth.Size = new System.Drawing.Size(51, 20);
            this.numericUpDownWidth.TabIndex = 0;
            this.numericUpDownWidth.ValueChanged += new System.EventHandler(this.numericUpDownWidth_ValueChanged);
            this.numericUpDownWidth.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDownWidth_KeyUp);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Dimension (w,h)";
            // 
            // groupBoxImageFormat
            // 
            this.groupBoxImageFormat.Controls.Add(this.buttonCenter);
            this.groupBoxImageFormat.Controls.Add(this.ButtonMax);
            this.groupBoxImageFormat.Controls.Add(this.checkBox16Bit);
            this.groupBoxImageFormat.Controls.Add(this.checkBoxBinning);
            this.groupBoxImageFormat.Controls.Add(this.label3);
            this.groupBoxImageFormat.Controls.Add(this.label2);
            this.groupBoxImageFormat.Controls.Add(this.label1);
            this.groupBoxImageFormat.Controls.Add(this.numericUpDownSubY);
            this.groupBoxImageFormat.Controls.Add(this.numericUpDownSubX);
            this.groupBoxImageFormat.Controls.Add(this.numericUpDownY);
            this.groupBoxImageFormat.Controls.Add(this.numericUpDownX);
            this.groupBoxImageFormat.Controls.Add(this.numericUpDownHeight);
            this.groupBoxImageFormat.Controls.Add(this.numericUpDownWidth);
            this.groupBoxImageFormat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxImageFormat.Location = new System.Drawing.Point(0, 0);
            this.groupBoxImageFormat.Name = "groupBoxImageFormat";
            this.groupBoxImageFormat.Size = new System.Drawing.Size(210, 145);
            this.groupBoxImageFormat.TabIndex = 2;
            this.groupBoxImageFormat.TabStop = false;
            this.groupBoxImageFormat.Text = "Image Format";
            // 
            // buttonCenter
            // 
            this.buttonCenter.Location = new System.Drawing.Point(94, 115);
            this.buttonCenter.Name = "buttonCenter";
            this.buttonCenter.Size = new System.Drawing.Size(51, 23);
            this.buttonCenter.TabIndex = 4;
            this.buttonCenter.Text = "Cen&ter";
            this.buttonCenter.UseVisualStyleBackColor = true;
            this.buttonCenter.Click += new System.EventHandler(this.buttonCenter_Click);
            // 
            // ButtonMax
            // 
            this.ButtonMax.Location = new System.Drawing.Point(151, 115);
            this.ButtonMax.Name = "ButtonMax";
            this.ButtonMax.Size = new System.Drawing.Size(51, 23);
            this.ButtonMax.TabIndex = 3;
            this.ButtonMax.Text = "Ma&x";
            this.ButtonMax.UseVisualStyleBackColor = true;
            this.ButtonMax.Click += new System.EventHandler(this.ButtonMax_Click);
            // 
            // checkBox16Bit
            // 
            this.checkBox16Bit.AutoSize = true;
            this.checkBox16Bit.Location = new System.Drawing.Point(94, 92);
            this.checkBox16Bit.Name = "checkBox16Bit";
            this.checkBox16Bit.Size = new System.Drawing.Size(53, 17);
            this.checkBox16Bit.TabIndex = 2;
            this.checkBox16Bit.Text = "16 Bit";
            this.checkBox16Bit.UseVisualStyleBackColor = true;
            // 
            // checkBoxBinning
            // 
            this.checkBoxBinning.AutoSize = true;
            this.checkBoxBinning.Location = new System.Drawing.Point(9, 92);
            this.checkBoxBinning.Name = "checkBoxBinning";
            this.checkBoxBinning.Size = new System.Drawing.Size(61, 17);
            this.checkBoxBinning.TabIndex = 2;
            this.checkBoxBinning.Text = "Binning";
            this.checkBoxBinning.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Sampling (x, y)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Offset (x,y)";
            // 
            // numericUpDownSubY
            // 
            this.numericUpDownSubY.Location = new System.Drawing.Point(151, 66);
            this.numericUpDownSubY.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDownSubY.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownSubY.Name = "numericUpDownSubY";
            this.numericUpDownSubY.Size = new System.Drawing.Size(51, 20);
            this.numericUpDownSubY.TabIndex = 0;
            this.numericUpDownSubY.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownSubY.ValueChanged += new System.EventHandler(this.numericUpDownWidth_ValueChanged);
            this.numericUpDownSubY.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDownWidth_KeyUp);
            // 
            // numericUpDownSubX
            // 
            this.numericUpDownSubX.Location = new System.Drawing.Point(94, 66);
            this.numericUpDownSubX.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDownSubX.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownSubX.Name = "numericUpDownSubX";
            this.numericUpDownSubX.Size = new System.Drawing.Size(51, 20);
            this.numericUpDownSubX.TabIndex = 0;
            this.numericUpDownSubX.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownSubX.ValueChanged += new System.EventHandler(this.numericUpDownWidth_ValueChanged);
            this.numericUpDownSubX.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDownWidth_KeyUp);
            // 
            // numericUpDownY
            // 
            this.numericUpDownY.Location = new System.Drawing.Point(151, 40);
            this.numericUpDownY.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numericUpDownY.Name = "numericUpDownY";
            this.numericUpDownY.Size = new System.Drawing.Size(51, 20);
            this.numericUpDownY.TabIndex = 0;
            this.numericUpDownY.ValueChanged += new System.EventHandler(this.numericUpDownWidth_ValueChanged);
            this.numericUpDownY.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDownWidth_KeyUp);
            // 
            // numericUpDownX
            // 
            this.numericUpDownX.Location = new System.Drawing.Point(94, 40);
            this.numericUpDownX.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numericUpDownX.Name = "numericUpDownX";
            this.numericUpDownX.Size = new System.Drawing.Size(51, 20);
            this.numericUpDownX.TabIndex = 0;
            this.numericUpDownX.ValueChanged += new System.EventHandler(this.numericUpDownWidth_ValueChanged);
            this.numericUpDownX.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDownWidth_KeyUp);
            // 
            // numericUpDownHeight
            // 
            this.numericUpDownHeight.Location = new System.Drawing.Point(151, 14);
            this.numericUpDownHeight.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numericUpDownHeight.Name = "numericUpDownHeight";
            this.numericUpDownHeight.Size = new System.Drawing.Size(51, 20);
            this.numericUpDownHeight.TabIndex = 0;
            this.numericUpDownHeight.ValueChanged += new System.EventHandler(this.numericUpDownWidth_ValueChanged);
            this.numericUpDownHeight.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDownWidth_KeyUp);
            // 
            // EditImageFormat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxImageFormat);
            this.MaximumSize = new System.Drawing.Size(210, 145);
            this.MinimumSize = new System.Drawing.Size(210, 145);
            this.Name = "EditImageFormat";
            this.Size = new System.Drawing.Size(210, 145);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidth)).EndInit();
            this.groupBoxImageFormat.ResumeLayout(false);
            this.groupBoxImageFormat.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSubY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSubX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeight)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.NumericUpDown numericUpDownWidth;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBoxImageFormat;
        private System.Windows.Forms.CheckBox checkBox16Bit;
        private System.Windows.Forms.CheckBox checkBoxBinning;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonCenter;
        private System.Windows.Forms.Button ButtonMax;
        private System.Windows.Forms.NumericUpDown numericUpDownSubY;
        private System.Windows.Forms.NumericUpDown numericUpDownSubX;
        private System.Windows.Forms.NumericUpDown numericUpDownY;
        private System.Windows.Forms.NumericUpDown numericUpDownX;
        private System.Windows.Forms.NumericUpDown numericUpDownHeight;
    }
}
