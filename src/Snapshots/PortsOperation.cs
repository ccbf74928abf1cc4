namespace Snapshots
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Threading;
    using Lumenera.USB;

    public class PortsOperation : System.Windows.Forms.Form
    {
        private const  byte GPO1 = 1;
        private const  byte GPO2 = 2;
        private const  byte GPO3 = 4;
        private const  byte GPO4 = 8;
        /// <summary>
        /// These masks have the same values as the `GPO` masks. They build the direction mask and
        /// decode the input byte returned by `LucamGpioRead`.
        /// </summary>
        private const  byte GPI1 = 1;
        private const  byte GPI2 = 2;
        private const  byte GPI3 = 4;
        private const  byte GPI4 = 8;

        #region VariablesDeclaration
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox GPIODirectionGB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button DirectionBtn;
        private System.Windows.Forms.CheckBox GPI3CB;
        private System.Windows.Forms.CheckBox GPI4CB;
        private System.Windows.Forms.CheckBox GPI2CB;
        private System.Windows.Forms.CheckBox GPI1CB;
        private System.Windows.Forms.GroupBox GPOTogglingGB;
        private System.Windows.Forms.Button TogglingBtn;
        private System.Windows.Forms.CheckBox GPO3CB;
        private System.Windows.Forms.CheckBox GPO4CB;
        private System.Windows.Forms.CheckBox GPO2CB;
        private System.Windows.Forms.CheckBox GPO1CB;
        private System.Windows.Forms.GroupBox ReadGB;
        private System.Windows.Forms.CheckBox ReadGPO4CB;
        private System.Windows.Forms.CheckBox ReadGPO3CB;
        private System.Windows.Forms.CheckBox ReadGPO2CB;
        private System.Windows.Forms.CheckBox ReadGPO1CB;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox ReadGPI3CB;
        private System.Windows.Forms.CheckBox ReadGPI2CB;
        private System.Windows.Forms.CheckBox ReadGPI1CB;
        private System.Windows.Forms.CheckBox ReadGPI4CB;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox ReadGPITB;
        private System.Windows.Forms.TextBox ReadGPOTB;
        private System.Windows.Forms.Button ReadIOBtn;
        private System.Windows.Forms.GroupBox WriteIOGB;
        private System.Windows.Forms.Button WriteIOBtn;
        private System.Windows.Forms.TextBox WriteGPITB;
        private System.Windows.Forms.TextBox WriteGPOTB;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox WriteGPI3CB;
        private System.Windows.Forms.CheckBox WriteGPI2CB;
        private System.Windows.Forms.CheckBox WriteGPI1CB;
        private System.Windows.Forms.CheckBox WriteGPI4CB;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.CheckBox WriteGPO3CB;
        private System.Windows.Forms.CheckBox WriteGPO2CB;
        private System.Windows.Forms.CheckBox WriteGPO1CB;
        private System.Windows.Forms.CheckBox WriteGPO4CB;
        private System.Windows.Forms.GroupBox toggleOutputGB;
        private System.Windows.Forms.Button ToggleIOBtn;
        private System.Windows.Forms.GroupBox PeriodicGB;
        private System.Windows.Forms.Button PeriodicStartBtn;
        private System.Windows.Forms.ComboBox ToggleIOCB;
        private System.Windows.Forms.TextBox InactiveTimeTB;
        private System.Windows.Forms.ComboBox PeriodicIOCB;
        private System.Windows.Forms.TextBox PeriodicCounterTB;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox LevelCB;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox ActiveTimeTB;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Button button1;
        #endregion

        /// <summary>
        /// The camera handle passed to every wrapper call; `IntPtr.Zero` means none. The
        /// constructor sets it, and only `CameraHandle` changes it afterwards.
        /// </summary>
        private IntPtr camera;
        /// <summary>
        /// The output mask collected from the four Write checkboxes, which `WriteIOBtn_Click`
        /// sends. It starts at 0, is only ORed with single-bit masks and ANDed with values of at
        /// most 0x0F, so it stays within 0x00–0x0F.
        /// </summary>
        byte gpoWrite;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds six group boxes and wires their events: direction, output select, read, write,
        /// toggle/pulse and periodic. The Read checkboxes and the Write GPIO checkboxes are
        /// disabled, so they only display bits. The combo boxes default to "GPO3" and "High", and
        /// the periodic times default to 10 and 290.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PortsOperation));
            this.GPIODirectionGB = new System.Windows.Forms.GroupBox();
            this.DirectionBtn = new System.Windows.Forms.Button();
            this.GPI3CB = new System.Windows.Forms.CheckBox();
            this.GPI4CB = new System.Windows.Forms.CheckBox();
            this.GPI2CB = new System.Windows.Forms.CheckBox();
            this.GPI1CB = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.GPOTogglingGB = new System.Windows.Forms.GroupBox();
            this.TogglingBtn = new System.Windows.Forms.Button();
            this.GPO3CB = new System.Windows.Forms.CheckBox();
            this.GPO4CB = new System.Windows.Forms.CheckBox();
            this.GPO2CB = new System.Windows.Forms.CheckBox();
            this.GPO1CB = new System.Windows.Forms.CheckBox();
            this.ReadGB = new System.Windows.Forms.GroupBox();
            this.ReadIOBtn = new System.Windows.Forms.Button();
            this.ReadGPITB = new System.Windows.Forms.TextBox();
            this.ReadGPOTB = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.ReadGPI3CB = new System.Windows.Forms.CheckBox();
            this.ReadGPI2CB = new System.Windows.Forms.CheckBox();
            this.ReadGPI1CB = new System.Windows.Forms.CheckBox();
            this.ReadGPI4CB = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ReadGPO3CB = new System.Windows.Forms.CheckBox();
            this.ReadGPO2CB = new System.Windows.Forms.CheckBox();
            this.ReadGPO1CB = new System.Windows.Forms.CheckBox();
            this.ReadGPO4CB = new System.Windows.Forms.CheckBox();
            this.WriteIOGB = new System.Windows.Forms.GroupBox();
            this.WriteIOBtn = new System.Windows.Forms.Button();
            this.WriteGPITB = new System.Windows.Forms.TextBox();
            this.WriteGPOTB = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.WriteGPI3CB = new System.Windows.Forms.CheckBox();
            this.WriteGPI2CB = new System.Windows.Forms.CheckBox();
            this.WriteGPI1CB = new System.Windows.Forms.CheckBox();
            this.WriteGPI4CB = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.WriteGPO3CB = new System.Windows.Forms.CheckBox();
            this.WriteGPO2CB = new System.Windows.Forms.CheckBox();
            this.WriteGPO1CB = new System.Windows.Forms.CheckBox();
            this.WriteGPO4CB = new System.Windows.Forms.CheckBox();
            this.toggleOutputGB = new System.Windows.Forms.GroupBox();
            this.ToggleIOCB = new System.Windows.Forms.ComboBox();
            this.ToggleIOBtn = new System.Windows.Forms.Button();
            this.PeriodicGB = new System.Windows.Forms.GroupBox();
            this.label22 = new System.Windows.Forms.Label();
            this.ActiveTimeTB = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.LevelCB = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.PeriodicCounterTB = new System.Windows.Forms.TextBox();
            this.InactiveTimeTB = new System.Windows.Forms.TextBox();
            this.PeriodicIOCB = new System.Windows.Forms.ComboBox();
            this.PeriodicStartBtn = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.GPIODirectionGB.SuspendLayout();
            this.GPOTogglingGB.SuspendLayout();
            this.ReadGB.SuspendLayout();
            this.WriteIOGB.SuspendLayout();
            this.toggleOutputGB.SuspendLayout();
            this.PeriodicGB.SuspendLayout();
            this.SuspendLayout();
            // 
            // GPIODirectionGB
            // 
            this.GPIODirectionGB.Controls.Add(this.DirectionBtn);
            this.GPIODirectionGB.Controls.Add(this.GPI3CB);
            this.GPIODirectionGB.Controls.Add(this.GPI4CB);
            this.GPIODirectionGB.Controls.Add(this.GPI2CB);
            this.GPIODirectionGB.Controls.Add(this.GPI1CB);
            this.GPIODirectionGB.Controls.Add(this.label2);
            this.GPIODirectionGB.Location = new System.Drawing.Point(162, 12);
            this.GPIODirectionGB.Name = "GPIODirectionGB";
            this.GPIODirectionGB.Size = new System.Drawing.Size(144, 152);
            this.GPIODirectionGB.TabIndex = 0;
            this.GPIODirectionGB.TabStop = false;
            this.GPIODirectionGB.Text = "GPIO direction ";
            // 
            // DirectionBtn
            // 
            this.DirectionBtn.Location = new System.Drawing.Point(63, 123);
            this.DirectionBtn.Name = "DirectionBtn";
            this.DirectionBtn.Size = new System.Drawing.Size(75, 23);
            this.DirectionBtn.TabIndex = 10;
            this.DirectionBtn.Text = "SET";
            this.DirectionBtn.UseVisualStyleBackColor = true;
            this.DirectionBtn.Click += new System.EventHandler(this.DirectionBtn_Click);
            // 
            // GPI3CB
            // 
            this.GPI3CB.AutoSize = true;
            this.GPI3CB.Location = new System.Drawing.Point(6, 78);
            this.GPI3CB.Name = "GPI3CB";
            this.GPI3CB.Size = new System.Drawing.Size(78, 17);
            this.GPI3CB.TabIndex = 9;
            this.GPI3CB.Text = "GPIO3 (IN)";
            this.GPI3CB.UseVisualStyleBackColor = true;
            // 
            // GPI4CB
            // 
            this.GPI4CB.AutoSize = true;
            this.GPI4CB.Location = new System.Drawing.Point(6, 101);
            this.GPI4CB.Name = "GPI4CB";
            this.GPI4CB.Size = new System.Drawing.Size(78, 17);
            this.GPI4CB.TabIndex = 8;
            this.GPI4CB.Text = "GPIO4 (IN)";
            this.GPI4CB.UseVisualStyleBackColor = true;
            // 
            // GPI2CB
            // 
            this.GPI2CB.AutoSize = true;
            this.GPI2CB.Location = new System.Drawing.Point(6, 55);
            this.GPI2CB.Name = "GPI2CB";
            this.GPI2CB.Size = new System.Drawing.Size(78, 17);
            this.GPI2CB.TabIndex = 7;
            this.GPI2CB.Text = "GPIO2 (IN)";
            this.GPI2CB.UseVisualStyleBackColor = true;
            // 
            // GPI1CB
            // 
            this.GPI1CB.AutoSize = true;
            this.GPI1CB.Location = new System.Drawing.Point(6, 32);
            this.GPI1CB.Name = "GPI1CB";
            this.GPI1CB.Size = new System.Drawing.Size(125, 17);
            this.GPI1CB.TabIndex = 6;
            this.GPI1CB.Text = "GPIO1 (Trigger High)";
            this.GPI1CB.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "OUT";
            // 
            // GPOTogglingGB
            // 
            this.GPOTogglingGB.Controls.Add(this.TogglingBtn);
            this.GPOTogglingGB.Controls.Add(this.GPO3CB);
            this.GPOTogglingGB.Controls.Add(this.GPO4CB);
            this.GPOTogglingGB.Controls.Add(this.GPO2CB);
            this.GPOTogglingGB.Controls.Add(this.GPO1CB);
            this.GPOTogglingGB.Location = new System.Drawing.Point(12, 12);
            this.GPOTogglingGB.Name = "GPOTogglingGB";
            this.GPOTogglingGB.Size = new System.Drawing.Size(144, 152);
            this.GPOTogglingGB.TabIndex = 11;
            this.GPOTogglingGB.TabStop = false;
            this.GPOTogglingGB.Text = "GPO Manual Toggling";
            // 
            // TogglingBtn
            // 
            this.TogglingBtn.Location = new System.Drawing.Point(63, 123);
            this.TogglingBtn.Name = "TogglingBtn";
            this.TogglingBtn.Size = new System.Drawing.Size(75, 23);
            this.TogglingBtn.TabIndex = 10;
            this.TogglingBtn.Text = "SET";
            this.TogglingBtn.UseVisualStyleBackColor = true;
            this.TogglingBtn.Click += new System.EventHandler(this.TogglingBtn_Click);
            // 
            // GPO3CB
            // 
            this.GPO3CB.AutoSize = true;
            this.GPO3CB.Location = new System.Drawing.Point(6, 78);
            this.GPO3CB.Name = "GPO3CB";
            this.GPO3CB.Size = new System.Drawing.Size(55, 17);
            this.GPO3CB.TabIndex = 9;
            this.GPO3CB.Text = "GPO3";
            this.GPO3CB.UseVisualStyleBackColor = true;
            // 
            // GPO4CB
            // 
            this.GPO4CB.AutoSize = true;
            this.GPO4CB.Location = new System.Drawing.Point(6, 101);
            this.GPO4CB.Name = "GPO4CB";
            this.GPO4CB.Size = new System.Drawing.Size(88, 17);
            this.GPO4CB.TabIndex = 8;
            this.GPO4CB.Text = "GPO4 ( SOF)";
            this.GPO4CB.UseVisualStyleBackColor = true;
            // 
            // GPO2CB
            // 
            this.GPO2CB.AutoSize = true;
            this.GPO2CB.Location = new System.Drawing.Point(6, 55);
            this.GPO2CB.Name = "GPO2CB";
            this.GPO2CB.Size = new System.Drawing.Size(120, 17);
            this.GPO2CB.TabIndex = 7;
            this.GPO2CB.Text = "GPO2 (High Strobe)";
            this.GPO2CB.UseVisualStyleBackColor = true;
            // 
            // GPO1CB
            // 
            this.GPO1CB.AutoSize = true;
            this.GPO1CB.Location = new System.Drawing.Point(6, 32);
            this.GPO1CB.Name = "GPO1CB";
            this.GPO1CB.Size = new System.Drawing.Size(118, 17);
            this.GPO1CB.TabIndex = 6;
            this.GPO1CB.Text = "GPO1 (Low Strobe)";
            this.GPO1CB.UseVisualStyleBackColor = true;
            // 
            // ReadGB
            // 
            this.ReadGB.Controls.Add(this.ReadIOBtn);
            this.ReadGB.Controls.Add(this.ReadGPITB);
            this.ReadGB.Controls.Add(this.ReadGPOTB);
            this.ReadGB.Controls.Add(this.label6);
            this.ReadGB.Controls.Add(this.label7);
            this.ReadGB.Controls.Add(this.label8);
            this.ReadGB.Controls.Add(this.label9);
            this.ReadGB.Controls.Add(this.ReadGPI3CB);
            this.ReadGB.Controls.Add(this.ReadGPI2CB);
            this.ReadGB.Controls.Add(this.ReadGPI1CB);
            this.ReadGB.Controls.Add(this.ReadGPI4CB);
            this.ReadGB.Controls.Add(this.label5);
            this.ReadGB.Controls.Add(this.label4);
            this.ReadGB.Controls.Add(this.label3);
            this.ReadGB.Controls.Add(this.label1);
            this.ReadGB.Controls.Add(this.ReadGPO3CB);
            this.ReadGB.Controls.Add(this.ReadGPO2CB);
            this.ReadGB.Controls.Add(this.ReadGPO1CB);
            this.ReadGB.Controls.Add(this.ReadGPO4CB);
            this.ReadGB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)), true);
            this.ReadGB.Location = new System.Drawing.Point(12, 170);
            this.ReadGB.Name = "ReadGB";
            this.ReadGB.Size = new System.Drawing.Size(294, 86);
            this.ReadGB.TabIndex = 12;
            this.ReadGB.TabStop = false;
            this.ReadGB.Text = "READ Inputs";
            // 
            // ReadIOBtn
            // 
            this.ReadIOBtn.Location = new System.Drawing.Point(213, 57);
            this.ReadIOBtn.Name = "ReadIOBtn";
            this.ReadIOBtn.Size = new System.Drawing.Size(75, 23);
            this.ReadIOBtn.TabIndex = 11;
            this.ReadIOBtn.Text = "READ";
            this.ReadIOBtn.UseVisualStyleBackColor = true;
            this.ReadIOBtn.Click += new System.EventHandler(this.ReadIOBtn_Click);
            // 
            // ReadGPITB
            // 
            this.ReadGPITB.Location = new System.Drawing.Point(231, 31);
            this.ReadGPITB.Name = "ReadGPITB";
            this.ReadGPITB.ReadOnly = true;
            this.ReadGPITB.Size = new System.Drawing.Size(43, 20);
            this.ReadGPITB.TabIndex = 28;
            // 
            // ReadGPOTB
            // 
            this.ReadGPOTB.Location = new System.Drawing.Point(83, 29);
            this.ReadGPOTB.Name = "ReadGPOTB";
            this.ReadGPOTB.ReadOnly = true;
            this.ReadGPOTB.Size = new System.Drawing.Size(43, 20);
            this.ReadGPOTB.TabIndex = 27;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 1);
            this.label6.Location = new System.Drawing.Point(155, 23);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(13, 13);
            this.label6.TabIndex = 26;
            this.label6.Text = "4";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 1);
            this.label7.Location = new System.Drawing.Point(174, 23);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(13, 13);
            this.label7.TabIndex = 25;
            this.label7.Text = "3";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 1);
            this.label8.Location = new System.Drawing.Point(212, 23);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(13, 13);
            this.label8.TabIndex = 24;
            this.label8.Text = "1";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 1);
            this.label9.Location = new System.Drawing.Point(193, 23);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(13, 13);
            this.label9.TabIndex = 23;
            this.label9.Text = "2";
            // 
            // ReadGPI3CB
            // 
            this.ReadGPI3CB.AutoSize = true;
            this.ReadGPI3CB.Enabled = false;
            this.ReadGPI3CB.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ReadGPI3CB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)), true);
            this.ReadGPI3CB.Location = new System.Drawing.Point(174, 39);
            this.ReadGPI3CB.Name = "ReadGPI3CB";
            this.ReadGPI3CB.Size = new System.Drawing.Size(13, 12);
            this.ReadGPI3CB.TabIndex = 22;
            this.ReadGPI3CB.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ReadGPI3CB.UseVisualStyleBackColor = true;
            // 
            // ReadGPI2CB
            // 
            this.ReadGPI2CB.AutoSize = true;
            this.ReadGPI2CB.Enabled = false;
            this.ReadGPI2CB.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ReadGPI2CB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)), true);
            this.ReadGPI2CB.Location = new System.Drawing.Point(193, 39);
            this.ReadGPI2CB.Name = "ReadGPI2CB";
            this.ReadGPI2CB.Size = new System.Drawing.Size(13, 12);
            this.ReadGPI2CB.TabIndex = 21;
            this.ReadGPI2CB.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ReadGPI2CB.UseVisualStyleBackColor = true;
            // 
            // ReadGPI1CB
            // 
            this.ReadGPI1CB.AutoSize = true;
            this.ReadGPI1CB.Enabled = false;
            this.ReadGPI1CB.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ReadGPI1CB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)), true);
            this.ReadGPI1CB.Location = new System.Drawing.Point(212, 39);
            this.ReadGPI1CB.Name = "ReadGPI1CB";
            this.ReadGPI1CB.Size = new System.Drawing.Size(13, 12);
            this.ReadGPI1CB.TabIndex = 20;
            this.ReadGPI1CB.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ReadGPI1CB.UseVisualStyleBackColor = true;
            // 
            // ReadGPI4CB
            // 
            this.ReadGPI4CB.AutoSize = true;
            this.ReadGPI4CB.Enabled = false;
            this.ReadGPI4CB.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ReadGPI4CB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)), true);
            this.ReadGPI4CB.Location = new System.Drawing.Point(155, 39);
            this.ReadGPI4CB.Name = "ReadGPI4CB";
            this.ReadGPI4CB.Size = new System.Drawing.Size(13, 12);
            this.ReadGPI4CB.TabIndex = 19;
            this.ReadGPI4CB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ReadGPI4CB.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 1);
            this.label5.Location = new System.Drawing.Point(6, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(13, 13);
            this.label5.TabIndex = 18;
            this.label5.Text = "4";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 1);
            this.label4.Location = new System.Drawing.Point(25, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(13, 13);
            this.label4.TabIndex = 17;
            this.label4.Text = "3";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 1);
            this.label3.Location = new System.Drawing.Point(63, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(13, 13);
            this.label3.TabIndex = 16;
            this.label3.Text = "1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 1);
            this.label1.Location = new System.Drawing.Point(44, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(13, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "2";
            // 
            // ReadGPO3CB
            // 
            this.ReadGPO3CB.AutoSize = true;
            this.ReadGPO3CB.Enabled = false;
            this.ReadGPO3CB.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ReadGPO3CB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)), true);
            this.ReadGPO3CB.Location = new System.Drawing.Point(25, 38);
            this.ReadGPO3CB.Name = "ReadGPO3CB";
            this.ReadGPO3CB.Size = new System.Drawing.Size(13, 12);
            this.ReadGPO3CB.TabIndex = 14;
            this.ReadGPO3CB.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ReadGPO3CB.UseVisualStyleBackColor = true;
            // 
            // ReadGPO2CB
            // 
            this.ReadGPO2CB.AutoSize = true;
            this.ReadGPO2CB.Enabled = false;
            this.ReadGPO2CB.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ReadGPO2CB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)), true);
            this.ReadGPO2CB.Location = new System.Drawing.Point(44, 38);
            this.ReadGPO2CB.Name = "ReadGPO2CB";
            this.ReadGPO2CB.Size = new System.Drawing.Size(13, 12);
            this.ReadGPO2CB.TabIndex = 13;
            this.ReadGPO2CB.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ReadGPO2CB.UseVisualStyleBackColor = true;
            // 
            // ReadGPO1CB
            // 
            this.ReadGPO1CB.AutoSize = true;
            this.ReadGPO1CB.Enabled = false;
            this.ReadGPO1CB.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ReadGPO1CB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)), true);
            this.ReadGPO1CB.Location = new System.Drawing.Point(63, 38);
            this.ReadGPO1CB.Name = "ReadGPO1CB";
            this.ReadGPO1CB.Size = new System.Drawing.Size(13, 12);
            this.ReadGPO1CB.TabIndex = 12;
            this.ReadGPO1CB.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ReadGPO1CB.UseVisualStyleBackColor = true;
            // 
            // ReadGPO4CB
            // 
            this.ReadGPO4CB.AutoSize = true;
            this.ReadGPO4CB.Enabled = false;
            this.ReadGPO4CB.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ReadGPO4CB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)), true);
            this.ReadGPO4CB.Location = new System.Drawing.Point(6, 38);
            this.ReadGPO4CB.Name = "ReadGPO4CB";
            this.ReadGPO4CB.Size = new System.Drawing.Size(13, 12);
            this.ReadGPO4CB.TabIndex = 11;
            this.ReadGPO4CB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ReadGPO4CB.UseVisualStyleBackColor = true;
            // 
            // WriteIOGB
            // 
            this.WriteIOGB.Controls.Add(this.WriteIOBtn);
            this.WriteIOGB.Controls.Add(this.WriteGPITB);
            this.WriteIOGB.Controls.Add(this.WriteGPOTB);
            this.WriteIOGB.Controls.Add(this.label10);
            this.WriteIOGB.Controls.Add(this.label11);
            this.WriteIOGB.Controls.Add(this.label12);
            this.WriteIOGB.Controls.Add(this.label13);
            this.WriteIOGB.Controls.Add(this.WriteGPI3CB);
            this.WriteIOGB.Controls.Add(this.WriteGPI2CB);
            this.WriteIOGB.Controls.Add(this.WriteGPI1CB);
            this.WriteIOGB.Controls.Add(this.WriteGPI4CB);
            this.WriteIOGB.Controls.Add(this.label14);
            this.WriteIOGB.Controls.Add(this.label15);
            this.WriteIOGB.Controls.Add(this.label16);
            this.WriteIOGB.Controls.Add(this.label17);
            this.WriteIOGB.Controls.Add(this.WriteGPO3CB);
            this.WriteIOGB.Controls.Add(this.WriteGPO2CB);
            this.WriteIOGB.Controls.Add(this.WriteGPO1CB);
            this.WriteIOGB.Controls.Add(this.WriteGPO4CB);
            this.WriteIOGB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)), true);
            this.WriteIOGB.Location = new System.Drawing.Point(12, 262);
            this.WriteIOGB.Name = "WriteIOGB";
            this.WriteIOGB.Size = new System.Drawing.Size(294, 86);
            this.WriteIOGB.TabIndex = 29;
            this.WriteIOGB.TabStop = false;
            this.WriteIOGB.Text = "Write Outputs";
            // 
            // WriteIOBtn
            // 
            this.WriteIOBtn.Location = new System.Drawing.Point(213, 57);
            this.WriteIOBtn.Name = "WriteIOBtn";
            this.WriteIOBtn.Size = new System.Drawing.Size(75, 23);
            this.WriteIOBtn.TabIndex = 11;
            this.WriteIOBtn.Text = "Write";
            this.WriteIOBtn.UseVisualStyleBackColor = true;
            this.WriteIOBtn.Click += new System.EventHandler(this.WriteIOBtn_Click);
            // 
            // WriteGPITB
            // 
            this.WriteGPITB.Location = new System.Drawing.Point(231, 31);
            this.WriteGPITB.Name = "WriteGPITB";
            this.WriteGPITB.ReadOnly = true;
            this.WriteGPITB.Size = new System.Drawing.Size(43, 20);
            this.WriteGPITB.TabIndex = 28;
            // 
            // WriteGPOTB
            // 
            this.WriteGPOTB.Location = new System.Drawing.Point(83, 29);
            this.WriteGPOTB.Name = "WriteGPOTB";
            this.WriteGPOTB.ReadOnly = true;
            this.WriteGPOTB.Size = new System.Drawing.Size(43, 20);
            this.WriteGPOTB.TabIndex = 27;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 1);
            this.label10.Location = new System.Drawing.Point(155, 23);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(13, 13);
            this.label10.TabIndex = 26;
            this.label10.Text = "4";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 1);
            this.label11.Location = new System.Drawing.Point(174, 23);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(13, 13);
            this.label11.TabIndex = 25;
            this.label11.Text = "3";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 1);
            this.label12.Location = new System.Drawing.Point(212, 23);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(13, 13);
            this.label12.TabIndex = 24;
            this.label12.Text = "1";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 1);
            this.label13.Location = new System.Drawing.Point(193, 23);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(13, 13);
            this.label13.TabIndex = 23;
            this.label13.Text = "2";
            // 
            // WriteGPI3CB
            // 
            this.WriteGPI3CB.AutoSize = true;
            this.WriteGPI3CB.Enabled = false;
            this.WriteGPI3CB.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.WriteGPI3CB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)), true);
            this.WriteGPI3CB.Location = new System.Drawing.Point(174, 39);
            this.WriteGPI3CB.Name = "WriteGPI3CB";
            this.WriteGPI3CB.Size = new System.Drawing.Size(13, 12);
            this.WriteGPI3CB.TabIndex = 22;
            this.WriteGPI3CB.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.WriteGPI3CB.UseVisualStyleBackColor = true;
            // 
            // WriteGPI2CB
            // 
            this.WriteGPI2CB.AutoSize = true;
            this.WriteGPI2CB.Enabled = false;
            this.WriteGPI2CB.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.WriteGPI2CB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)), true);
            this.WriteGPI2CB.Location = new System.Drawing.Point(193, 39);
            this.WriteGPI2CB.Name = "WriteGPI2CB";
            this.WriteGPI2CB.Size = new System.Drawing.Size(13, 12);
            this.WriteGPI2CB.TabIndex = 21;
            this.WriteGPI2CB.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.WriteGPI2CB.UseVisualStyleBackColor = true;
            // 
            // WriteGPI1CB
            // 
            this.WriteGPI1CB.AutoSize = true;
            this.WriteGPI1CB.Enabled = false;
            this.WriteGPI1CB.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.WriteGPI1CB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)), true);
            this.WriteGPI1CB.Location = new System.Drawing.Point(212, 39);
            this.WriteGPI1CB.Name = "WriteGPI1CB";
            this.WriteGPI1CB.Size = new System.Drawing.Size(13, 12);
            this.WriteGPI1CB.TabIndex = 20;
            this.WriteGPI1CB.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.WriteGPI1CB.UseVisualStyleBackColor = true;
            // 
            // WriteGPI4CB
            // 
            this.WriteGPI4CB.AutoSize = true;
            this.WriteGPI4CB.Enabled = false;
            this.WriteGPI4CB.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.WriteGPI4CB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)), true);
            this.WriteGPI4CB.Location = new System.Drawing.Point(155, 39);
            this.WriteGPI4CB.Name = "WriteGPI4CB";
            this.WriteGPI4CB.Size = new System.Drawing.Size(13, 12);
            this.WriteGPI4CB.TabIndex = 19;
            this.WriteGPI4CB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.WriteGPI4CB.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 1);
            this.label14.Location = new System.Drawing.Point(6, 22);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(13, 13);
            this.label14.TabIndex = 18;
            this.label14.Text = "4";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 1);
            this.label15.Location = new System.Drawing.Point(25, 23);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(13, 13);
            this.label15.TabIndex = 17;
            this.label15.Text = "3";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 1);
            this.label16.Location = new System.Drawing.Point(63, 23);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(13, 13);
            this.label16.TabIndex = 16;
            this.label16.Text = "1";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 1);
            this.label17.Location = new System.Drawing.Point(44, 23);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(13, 13);
            this.label17.TabIndex = 15;
            this.label17.Text = "2";
            // 
            // WriteGPO3CB
            // 
            this.WriteGPO3CB.AutoSize = true;
            this.WriteGPO3CB.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.WriteGPO3CB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)), true);
            this.WriteGPO3CB.Location = new System.Drawing.Point(25, 38);
            this.WriteGPO3CB.Name = "WriteGPO3CB";
            this.WriteGPO3CB.Size = new System.Drawing.Size(13, 12);
            this.WriteGPO3CB.TabIndex = 14;
            this.WriteGPO3CB.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.WriteGPO3CB.UseVisualStyleBackColor = true;
            this.WriteGPO3CB.CheckedChanged += new System.EventHandler(this.WriteGPO3CB_CheckedChanged);
            // 
            // WriteGPO2CB
            // 
            this.WriteGPO2CB.AutoSize = true;
            this.WriteGPO2CB.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.WriteGPO2CB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)), true);
            this.WriteGPO2CB.Location = new System.Drawing.Point(44, 38);
            this.WriteGPO2CB.Name = "WriteGPO2CB";
            this.WriteGPO2CB.Size = new System.Drawing.Size(13, 12);
            this.WriteGPO2CB.TabIndex = 13;
            this.WriteGPO2CB.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.WriteGPO2CB.UseVisualStyleBackColor = true;
            this.WriteGPO2CB.CheckedChanged += new System.EventHandler(this.WriteGPO2CB_CheckedChanged);
            // 
            // WriteGPO1CB
            // 
            this.WriteGPO1CB.AutoSize = true;
            this.WriteGPO1CB.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.WriteGPO1CB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)), true);
            this.WriteGPO1CB.Location = new System.Drawing.Point(63, 38);
            this.WriteGPO1CB.Name = "WriteGPO1CB";
            this.WriteGPO1CB.Size = new System.Drawing.Size(13, 12);
            this.WriteGPO1CB.TabIndex = 12;
            this.WriteGPO1CB.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.WriteGPO1CB.UseVisualStyleBackColor = true;
            this.WriteGPO1CB.CheckedChanged += new System.EventHandler(this.WriteGPO1CB_CheckedChanged);
            // 
            // WriteGPO4CB
            // 
            this.WriteGPO4CB.AutoSize = true;
            this.WriteGPO4CB.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.WriteGPO4CB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)), true);
            this.WriteGPO4CB.Location = new System.Drawing.Point(6, 38);
            this.WriteGPO4CB.Name = "WriteGPO4CB";
            this.WriteGPO4CB.Size = new System.Drawing.Size(13, 12);
            this.WriteGPO4CB.TabIndex = 11;
            this.WriteGPO4CB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.WriteGPO4CB.UseVisualStyleBackColor = true;
            this.WriteGPO4CB.CheckedChanged += new System.EventHandler(this.WriteGPO4CB_CheckedChanged);
            // 
            // toggleOutputGB
            // 
            this.toggleOutputGB.Controls.Add(this.button1);
            this.toggleOutputGB.Controls.Add(this.ToggleIOCB);
            this.toggleOutputGB.Controls.Add(this.ToggleIOBtn);
            this.toggleOutputGB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)), true);
            this.toggleOutputGB.Location = new System.Drawing.Point(12, 354);
            this.toggleOutputGB.Name = "toggleOutputGB";
            this.toggleOutputGB.Size = new System.Drawing.Size(294, 49);
            this.toggleOutputGB.TabIndex = 30;
            this.toggleOutputGB.TabStop = false;
            this.toggleOutputGB.Text = "Toggle Outputs";
            // 
            // ToggleIOCB
            // 
            this.ToggleIOCB.FormattingEnabled = true;
            this.ToggleIOCB.Items.AddRange(new object[] {
            "GPO1",
            "GPO2",
            "GPO3",
            "GPO4",
            "GPIO1",
            "GPIO2",
            "GPIO3",
            "GPIO4"});
            this.ToggleIOCB.Location = new System.Drawing.Point(7, 20);
            this.ToggleIOCB.Name = "ToggleIOCB";
            this.ToggleIOCB.Size = new System.Drawing.Size(121, 19);
            this.ToggleIOCB.TabIndex = 12;
            this.ToggleIOCB.Text = "GPO3";
            this.ToggleIOCB.SelectedIndexChanged += new System.EventHandler(this.ToggleIOCB_SelectedIndexChanged);
            // 
            // ToggleIOBtn
            // 
            this.ToggleIOBtn.Location = new System.Drawing.Point(215, 17);
            this.ToggleIOBtn.Name = "ToggleIOBtn";
            this.ToggleIOBtn.Size = new System.Drawing.Size(75, 23);
            this.ToggleIOBtn.TabIndex = 11;
            this.ToggleIOBtn.Text = "Toggle";
            this.ToggleIOBtn.UseVisualStyleBackColor = true;
            this.ToggleIOBtn.Click += new System.EventHandler(this.ToggleIOBtn_Click);
            // 
            // PeriodicGB
            // 
            this.PeriodicGB.Controls.Add(this.label22);
            this.PeriodicGB.Controls.Add(this.ActiveTimeTB);
            this.PeriodicGB.Controls.Add(this.label18);
            this.PeriodicGB.Controls.Add(this.label21);
            this.PeriodicGB.Controls.Add(this.label20);
            this.PeriodicGB.Controls.Add(this.LevelCB);
            this.PeriodicGB.Controls.Add(this.label19);
            this.PeriodicGB.Controls.Add(this.PeriodicCounterTB);
            this.PeriodicGB.Controls.Add(this.InactiveTimeTB);
            this.PeriodicGB.Controls.Add(this.PeriodicIOCB);
            this.PeriodicGB.Controls.Add(this.PeriodicStartBtn);
            this.PeriodicGB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)), true);
            this.PeriodicGB.Location = new System.Drawing.Point(12, 409);
            this.PeriodicGB.Name = "PeriodicGB";
            this.PeriodicGB.Size = new System.Drawing.Size(294, 139);
            this.PeriodicGB.TabIndex = 31;
            this.PeriodicGB.TabStop = false;
            this.PeriodicGB.Text = "Periodic Toggle";
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(2, 96);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(119, 13);
            this.label22.TabIndex = 37;
            this.label22.Text = "Counter";
            this.label22.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ActiveTimeTB
            // 
            this.ActiveTimeTB.Location = new System.Drawing.Point(167, 70);
            this.ActiveTimeTB.Name = "ActiveTimeTB";
            this.ActiveTimeTB.Size = new System.Drawing.Size(122, 20);
            this.ActiveTimeTB.TabIndex = 36;
            this.ActiveTimeTB.Text = "10";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(169, 54);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(119, 13);
            this.label18.TabIndex = 35;
            this.label18.Text = "Active Signal (ms)";
            this.label18.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label18.Click += new System.EventHandler(this.label18_Click);
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(3, 54);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(119, 13);
            this.label21.TabIndex = 34;
            this.label21.Text = "Inactive Signal (ms)";
            this.label21.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(164, 16);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(124, 13);
            this.label20.TabIndex = 33;
            this.label20.Text = "Signal Active Level";
            this.label20.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LevelCB
            // 
            this.LevelCB.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)), true);
            this.LevelCB.FormattingEnabled = true;
            this.LevelCB.Items.AddRange(new object[] {
            "High",
            "Low"});
            this.LevelCB.Location = new System.Drawing.Point(167, 32);
            this.LevelCB.Name = "LevelCB";
            this.LevelCB.Size = new System.Drawing.Size(121, 19);
            this.LevelCB.TabIndex = 32;
            this.LevelCB.Text = "High";
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(7, 16);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(119, 13);
            this.label19.TabIndex = 31;
            this.label19.Text = "IO Signal";
            this.label19.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // PeriodicCounterTB
            // 
            this.PeriodicCounterTB.Location = new System.Drawing.Point(4, 112);
            this.PeriodicCounterTB.Name = "PeriodicCounterTB";
            this.PeriodicCounterTB.ReadOnly = true;
            this.PeriodicCounterTB.Size = new System.Drawing.Size(122, 20);
            this.PeriodicCounterTB.TabIndex = 29;
            // 
            // InactiveTimeTB
            // 
            this.InactiveTimeTB.Location = new System.Drawing.Point(4, 70);
            this.InactiveTimeTB.Name = "InactiveTimeTB";
            this.InactiveTimeTB.Size = new System.Drawing.Size(122, 20);
            this.InactiveTimeTB.TabIndex = 29;
            this.InactiveTimeTB.Text = "290";
            // 
            // PeriodicIOCB
            // 
            this.PeriodicIOCB.FormattingEnabled = true;
            this.PeriodicIOCB.Items.AddRange(new object[] {
            "GPO1",
            "GPO2",
            "GPO3",
            "GPO4",
            "GPIO1",
            "GPIO2",
            "GPIO3",
            "GPIO4"});
            this.PeriodicIOCB.Location = new System.Drawing.Point(5, 32);
            this.PeriodicIOCB.Name = "PeriodicIOCB";
            this.PeriodicIOCB.Size = new System.Drawing.Size(121, 19);
            this.PeriodicIOCB.TabIndex = 13;
            this.PeriodicIOCB.Text = "GPO3";
            // 
            // PeriodicStartBtn
            // 
            this.PeriodicStartBtn.Location = new System.Drawing.Point(213, 109);
            this.PeriodicStartBtn.Name = "PeriodicStartBtn";
            this.PeriodicStartBtn.Size = new System.Drawing.Size(75, 23);
            this.PeriodicStartBtn.TabIndex = 11;
            this.PeriodicStartBtn.Text = "Start";
            this.PeriodicStartBtn.UseVisualStyleBackColor = true;
            this.PeriodicStartBtn.Click += new System.EventHandler(this.PeriodicStartBtn_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(138, 18);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 13;
            this.button1.Text = "&Pulse";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // PortsOperation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 560);
            this.Controls.Add(this.PeriodicGB);
            this.Controls.Add(this.toggleOutputGB);
            this.Controls.Add(this.WriteIOGB);
            this.Controls.Add(this.ReadGB);
            this.Controls.Add(this.GPOTogglingGB);
            this.Controls.Add(this.GPIODirectionGB);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PortsOperation";
            this.Opacity = 0.88;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "PortsOperation";
            this.Load += new System.EventHandler(this.PortsOperation_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PortsOperation_FormClosing);
            this.GPIODirectionGB.ResumeLayout(false);
            this.GPIODirectionGB.PerformLayout();
            this.GPOTogglingGB.ResumeLayout(false);
            this.GPOTogglingGB.PerformLayout();
            this.ReadGB.ResumeLayout(false);
            this.ReadGB.PerformLayout();
            this.WriteIOGB.ResumeLayout(false);
            this.WriteIOGB.PerformLayout();
            this.toggleOutputGB.ResumeLayout(false);
            this.PeriodicGB.ResumeLayout(false);
            this.PeriodicGB.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// All six groups start disabled, so none of their buttons can be clicked before a handle
        /// is assigned through `CameraHandle`.
        /// </summary>
        public PortsOperation()
        {
            InitializeComponent();
            camera = IntPtr.Zero;

            GPOTogglingGB.Enabled = false;
            GPIODirectionGB.Enabled = false;
            ReadGB.Enabled = false;
            WriteIOGB.Enabled = false;
            toggleOutputGB.Enabled = false;
            PeriodicGB.Enabled = false;
            gpoWrite = 0;
        }

        public IntPtr CameraHandle
        {
            get
            {
                return camera;
            }
            set
            {
                camera = value;
                // Assigning `IntPtr.Zero` only stores it and leaves each group's `Enabled` state
                // as it was.
                if (camera != IntPtr.Zero)
                {
                    GPOTogglingGB.Enabled = true;
                    GPIODirectionGB.Enabled = true;
                    ReadGB.Enabled = true;
                    WriteIOGB.Enabled = true;
                    toggleOutputGB.Enabled = true;
                    PeriodicGB.Enabled = true;

                    // Each nonzero assignment also sends direction mask 0, the same value as the
                    // Direction button with nothing checked. If that call fails with error code
                    // 22, only the direction group is disabled again. Here `LastError` is called
                    // without the handle, unlike the button handlers.
                    if (false == dll.LucamGpioConfigure(camera, 0)
                        && (dll.LucamError)22 == api.LastError())
                    {
                        GPIODirectionGB.Enabled = false;
                    }
                }
            }
        }

        private void PortsOperation_Load(object sender, EventArgs e)
        {

        }

        private void TogglingBtn_Click(object sender, EventArgs e)
        {
            // Each checked box adds its bit, so GPO1 plus GPO4 gives 0x09; with none checked, 0 is
            // sent.
            byte gpoSelect = 0; 
            if (GPO1CB.Checked)
                gpoSelect |= GPO1;
            if (GPO2CB.Checked)
                gpoSelect |= GPO2; 
            if (GPO3CB.Checked)
                gpoSelect |= GPO3; 
            if (GPO4CB.Checked)
                gpoSelect |= GPO4; 
            // On failure, the wrapper's error code and text for this camera are shown, and nothing
            // else changes.
            if (false == dll.LucamGpoSelect(camera, gpoSelect))
            {
                MessageBox.Show(string.Format("Error #{0}: {1}",
                    api.LastError(camera),
                    api.LastErrorString(camera)));
            }
        }

        private void DirectionBtn_Click(object sender, EventArgs e)
        {
            // Same mask scheme as the output select. GPIO2 and GPIO3 checked gives 0x06.
            byte direction  = 0; 
            if (GPI1CB.Checked)
                direction |= GPI1;
            if (GPI2CB.Checked)
                direction |= GPI2;
            if (GPI3CB.Checked)
                direction |= GPI3;
            if (GPI4CB.Checked)
                direction |= GPI4; 
            if (false == dll.LucamGpioConfigure(camera, direction))
            {
                MessageBox.Show(string.Format("Error #{0}: {1}",
                    api.LastError(camera),
                    api.LastErrorString(camera)));
            }
        }

        private void PortsOperation_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Hiding the window and cancelling the close keeps the form and its state alive
            // between openings.
            Hide();
            e.Cancel = true;
        }

        private void ReadIOBtn_Click(object sender, EventArgs e)
        {
            byte gpoValue = 0;
            byte gpiValue = 0 ;
            // On a failed read the method returns before touching the display, so the previous
            // values stay visible.
            if (false == dll.LucamGpioRead(camera, ref gpoValue, ref gpiValue ))
            {
                MessageBox.Show(string.Format("Error #{0}: {1}",
                    api.LastError(camera),
                    api.LastErrorString(camera)));
                return;
            }

            // Every box is cleared first, so a line that has dropped to 0 since the last read
            // shows unchecked.
            ReadGPO4CB.Checked = false;
            ReadGPO3CB.Checked = false;
            ReadGPO2CB.Checked = false;
            ReadGPO1CB.Checked = false;
            ReadGPI4CB.Checked = false;
            ReadGPI3CB.Checked = false;
            ReadGPI2CB.Checked = false;
            ReadGPI1CB.Checked = false;
            // Shows the raw bytes as two hex digits; an output byte of 10 shows as "0A", with GPO2
            // and GPO4 checked below.
            ReadGPOTB.Text = gpoValue.ToString("X2");
            ReadGPITB.Text = gpiValue.ToString("X2"); 

            // Only the low four bits of each byte map to checkboxes; any higher bits appear only
            // in the hex text.
            if ((gpoValue & GPO1) > 0)
                ReadGPO1CB.Checked = true ;
            if ((gpoValue & GPO2) > 0)
                ReadGPO2CB.Checked = true; 
            if ((gpoValue & GPO3) > 0)
                ReadGPO3CB.Checked = true; 
            if ((gpoValue & GPO4) > 0)
                ReadGPO4CB.Checked = true;
            if ((gpiValue & GPI1) > 0)
                ReadGPI1CB.Checked = true;
            if ((gpiValue & GPI2) > 0)
                ReadGPI2CB.Checked = true;
            if ((gpiValue & GPI3) > 0)
                ReadGPI3CB.Checked = true;
            if ((gpiValue & GPI4) > 0)
                ReadGPI4CB.Checked = true;
        }

        private void WriteIOBtn_Click(object sender, EventArgs e)
        {

            // A failed write still falls through to the read-back, so the Read group shows what
            // the camera actually holds.
            if (false == dll.LucamGpioWrite(camera, gpoWrite))
            {
                MessageBox.Show(string.Format("Error #{0}: {1}",
                    api.LastError(camera),
                    api.LastErrorString(camera)));
            }

            // Read the values so that the checkboxes
            // display the correct state
            ReadIOBtn_Click(this, e); 

        }   

        private void WriteGPO4CB_CheckedChanged(object sender, EventArgs e)
        {
            // Clearing ANDs with 0x07, the other three bits. From 0x0C, unchecking GPO4 leaves
            // 0x04; the display then shows "04".
            if (WriteGPO4CB.Checked)
                gpoWrite |= GPO4 ;
            else 
                gpoWrite &= (byte)(~GPO4 & 0x0F);
            WriteGPOTB.Text = gpoWrite.ToString("X2");
        }

        private void WriteGPO3CB_CheckedChanged(object sender, EventArgs e)
        {
            // The clearing mask is 0x0B, which keeps GPO1, GPO2 and GPO4.
            if (WriteGPO3CB.Checked)
                gpoWrite |= GPO3;
            else
                gpoWrite &= (byte)(~GPO3 & 0x0F);
            WriteGPOTB.Text = gpoWrite.ToString("X2");
        }

        private void WriteGPO2CB_CheckedChanged(object sender, EventArgs e)
        {
            // The clearing mask is 0x0D, which keeps GPO1, GPO3 and GPO4.
            if (WriteGPO2CB.Checked)
                gpoWrite |= GPO2;
            else
                gpoWrite &= (byte)(~GPO2 & 0x0F);
            WriteGPOTB.Text = gpoWrite.ToString("X2");
        }

        private void WriteGPO1CB_CheckedChanged(object sender, EventArgs e)
        {
            // The clearing mask is 0x0E, which keeps GPO2 through GPO4.
            if (WriteGPO1CB.Checked)
                gpoWrite |= GPO1;
            else
                gpoWrite &= (byte)(~GPO1 & 0x0F);
            WriteGPOTB.Text = gpoWrite.ToString("X2");
        }


        private void ToggleIOBtn_Click(object sender, EventArgs e)
        {
            // Flipping `Checked` already raises `CheckedChanged`, which updates `gpoWrite`. The
            // explicit handler call repeats the same set or clear, and the result depends only on
            // `Checked`, so it gives the same value. Only the four exact "GPO" names match;
            // choosing a "GPIO" entry makes the button do nothing.
            if (ToggleIOCB.Text == "GPO1")
            {
                if (WriteGPO1CB.Checked == true)
                    WriteGPO1CB.Checked = false;
                else
                    WriteGPO1CB.Checked = true; 
                WriteGPO1CB_CheckedChanged(this, e); 
                WriteIOBtn_Click(this, e); 
            }

            if (ToggleIOCB.Text == "GPO2")
            {
                if (WriteGPO2CB.Checked == true)
                    WriteGPO2CB.Checked = false;
                else
                    WriteGPO2CB.Checked = true;
                WriteGPO2CB_CheckedChanged(this, e);
                WriteIOBtn_Click(this, e);
            }
            if (ToggleIOCB.Text == "GPO3")
            {
                if (WriteGPO3CB.Checked == true)
                    WriteGPO3CB.Checked = false;
                else
                    WriteGPO3CB.Checked = true;
                WriteGPO3CB_CheckedChanged(this, e);
                WriteIOBtn_Click(this, e);
            }
            if (ToggleIOCB.Text == "GPO4")
            {
                if (WriteGPO4CB.Checked == true)
                    WriteGPO4CB.Checked = false;
                else
                    WriteGPO4CB.Checked = true;
                WriteGPO4CB_CheckedChanged(this, e);
                WriteIOBtn_Click(this, e);
            }
        }

        /// <summary>
        /// State shared between the UI thread and the timer callback. `Bit` holds a line number
        /// from 1 to 4, not a mask, and stays 0 when a GPIO entry is chosen. `InactiveTime` holds
        /// the full period, active plus inactive.
        /// </summary>
        private class StateTimer
        {
            public int Counter;
            public int Bit;
            public System.Threading.Timer TimerRef;
            public bool TimerCanceled;
            public bool ActiveHigh;
            public int ActiveTime;
            public int InactiveTime;
            public IntPtr hCam;
        };

        /// <summary>
        /// Replaced on every Start, so Stop always acts on the most recent run.
        /// </summary>
        private StateTimer myState;

        private void label18_Click(object sender, EventArgs e)
        {

        }

        private void PeriodicStartBtn_Click(object sender, EventArgs e)
        {
            // Stop only sets the flag; the callback disposes the timer on its next tick. The UI
            // thread sleeps for period plus active time plus 200 ms, 510 ms with the defaults, so
            // that tick can happen before `Counter` is shown. The form is unresponsive during that
            // sleep.
            if (PeriodicStartBtn.Text == "Stop")
            {
                myState.TimerCanceled = true;
                Thread.Sleep(myState.InactiveTime + myState.ActiveTime + 200);
                PeriodicCounterTB.Text = myState.Counter.ToString();
                PeriodicStartBtn.Text = "Start";
            }
            else
            {
                myState = new StateTimer();
                byte gpoValue = 0;
                byte gpiValue = 1;
                // Reads the current outputs so the pre-set write below changes only the chosen
                // bit. A failed read aborts before any timer exists.
                if (false == dll.LucamGpioRead(camera, ref gpoValue, ref gpiValue))
                {

                    MessageBox.Show(string.Format("Error #{0}: {1}",
                          api.LastError(camera),
                          api.LastErrorString(camera)));
                    return;
                }
                myState.TimerCanceled = false;
                myState.Counter = 0;
                myState.hCam = camera; 
                TimerCallback timerDelegate = new TimerCallback(TimerTask);
                // Any text other than exactly "High" selects active-low.
                if (LevelCB.Text == "High")
                    myState.ActiveHigh = true;
                else
                    myState.ActiveHigh = false;

                // Drives the line to its inactive level before the first tick. Active-high clears
                // the bit with 0x0E; active-low sets it. With outputs at 0x03 and active-high, the
                // write is 0x02. A failed write is reported, but Start continues.
                if (PeriodicIOCB.Text == "GPO1")
                {
                    myState.Bit = 1;
                    if (myState.ActiveHigh)
                    {
                        if (false == dll.LucamGpioWrite(camera, (byte)(gpoValue & 0x0E)))
                        {
                            MessageBox.Show(string.Format("Error #{0}: {1}",
                           api.LastError(camera),
                           api.LastErrorString(camera)));
                        }
                    }
                    else
                    {
                        if (false == dll.LucamGpioWrite(camera, (byte)(gpoValue | GPO1)))
                        {
                            MessageBox.Show(string.Format("Error #{0}: {1}",
                           api.LastError(camera),
                           api.LastErrorString(camera)));

                        }
                    }

                }

                if (PeriodicIOCB.Text == "GPO2")
                {
                    myState.Bit = 2;
                    if (myState.ActiveHigh)
                    {
                        if (false == dll.LucamGpioWrite(camera, (byte)(gpoValue & 0x0D)))
                        {
                            MessageBox.Show(string.Format("Error #{0}: {1}",
                           api.LastError(camera),
                           api.LastErrorString(camera)));
                        }
                    }
                    else
                    {
                        if (false == dll.LucamGpioWrite(camera, (byte)(gpoValue | GPO2)))
                        {
                            MessageBox.Show(string.Format("Error #{0}: {1}",
                           api.LastError(camera),
                           api.LastErrorString(camera)));

                        }
                    }
                }
                if (PeriodicIOCB.Text == "GPO3")
                {
                    myState.Bit = 3;
                    if (myState.ActiveHigh)
                    {
                        if (false == dll.LucamGpioWrite(camera, (byte)(gpoValue & 0x0B)))
                        {
                            MessageBox.Show(string.Format("Error #{0}: {1}",
                           api.LastError(camera),
                           api.LastErrorString(camera)));
                        }
                    }
                    else
                    {
                        if (false == dll.LucamGpioWrite(camera, (byte)(gpoValue | GPO3)))
                        {
                            MessageBox.Show(string.Format("Error #{0}: {1}",
                           api.LastError(camera),
                           api.LastErrorString(camera)));

                        }
                    }
                }
                if (PeriodicIOCB.Text == "GPO4")
                {
                    myState.Bit = 4;
                    if (myState.ActiveHigh)
                    {
                        if (false == dll.LucamGpioWrite(camera, (byte)(gpoValue & 0x07)))
                        {
                            MessageBox.Show(string.Format("Error #{0}: {1}",
                           api.LastError(camera),
                           api.LastErrorString(camera)));
                        }
                    }
                    else
                    {
                        if (false == dll.LucamGpioWrite(camera, (byte)(gpoValue | GPO4)))
                        {
                            MessageBox.Show(string.Format("Error #{0}: {1}",
                           api.LastError(camera),
                           api.LastErrorString(camera)));

                        }
                    }

                }

                // Text that is not a number is reported and nothing starts. This comes after
                // myState has been replaced and the pre-set write has been made, and before the
                // timer exists.
                try
                {
                    myState.ActiveTime = Convert.ToInt32(ActiveTimeTB.Text);
                    // The timer period is the sum of both times; with 10 and 290 it is 300 ms, and
                    // the line is active for the first 10 ms of each pulse.
                    myState.InactiveTime = Convert.ToInt32(InactiveTimeTB.Text) + myState.ActiveTime;
                }
                catch (FormatException ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }
                // The due time and period are both the full period, so the first pulse comes one
                // period after Start. The timer is kept in the shared state so the callback can
                // dispose it.
                myState.TimerRef = new System.Threading.Timer(timerDelegate, myState, myState.InactiveTime, myState.InactiveTime);
                PeriodicStartBtn.Text = "Stop";
            }
        }


        /// <summary>
        /// Runs on a thread-pool thread once per period. It reads the outputs each time, so every
        /// pulse writes the other lines as they currently are. The results of the read and writes
        /// are not checked here.
        /// </summary>
        void TimerTask(Object StateObj)
        {
            byte gpoValue = 0;
            byte gpiValue = 0;
            StateTimer inState = (StateTimer)StateObj;
            dll.LucamGpioRead(inState.hCam, ref gpoValue, ref gpiValue);
            // After Stop, the first tick disposes the timer from inside its own callback and
            // writes nothing.
            if (inState.TimerCanceled)
            {
                inState.TimerRef.Dispose();
            }
            else
            {
                // `Interlocked` makes the increment atomic; the UI thread reads `Counter` after
                // Stop. It counts ticks even when `Bit` matches no case.
                System.Threading.Interlocked.Increment(ref inState.Counter);
                switch (inState.Bit)
                {

                    // With outputs at 0x04 and active-high, the callback writes 0x05, sleeps
                    // `ActiveTime`, then writes 0x04 (0x05 & 0x0E).
                    case 1:
                        if (inState.ActiveHigh)
                        {
                            dll.LucamGpioWrite(inState.hCam, (byte)(gpoValue | GPO1));
                            Thread.Sleep(inState.ActiveTime);
                            dll.LucamGpioWrite(inState.hCam, (byte)(gpoValue & 0x0E));
                        }
                        else
                        {
                            dll.LucamGpioWrite(inState.hCam, (byte)(gpoValue & 0x0E));
                            Thread.Sleep(inState.ActiveTime);
                            dll.LucamGpioWrite(inState.hCam, (byte)(gpoValue | GPO1));
                        }
                        break;
                    case 2:
                        if (inState.ActiveHigh)
                        {
                            dll.LucamGpioWrite(inState.hCam, (byte)(gpoValue | GPO2));
                            Thread.Sleep(inState.ActiveTime);
                            dll.LucamGpioWrite(inState.hCam, (byte)(gpoValue & 0x0D));
                        }
                        else
                        {
                            // This branch and the cases below use the form's `camera` field, while
                            // the others use `hCam` from the state; they are the same handle
                            // unless `CameraHandle` is reassigned during a run.
                            dll.LucamGpioWrite(camera, (byte)(gpoValue & 0x0D));
                            Thread.Sleep(inState.ActiveTime);
                            dll.LucamGpioWrite(camera, (byte)(gpoValue | GPO2));
                        }

                        break;
                    case 3:
                        if (inState.ActiveHigh)
                        {
                            dll.LucamGpioWrite(camera, (byte)(gpoValue | GPO3));
                            Thread.Sleep(inState.ActiveTime);
                            dll.LucamGpioWrite(camera, (byte)(gpoValue & 0x0B));
                        }
                        else
                        {
                            dll.LucamGpioWrite(camera, (byte)(gpoValue & 0x0B));
                            Thread.Sleep(inState.ActiveTime);
                            dll.LucamGpioWrite(camera, (byte)(gpoValue | GPO3));
                        }
                        break;
                    case 4:
                        if (inState.ActiveHigh)
                        {
                            dll.LucamGpioWrite(camera, (byte)(gpoValue | GPO4));
                            Thread.Sleep(inState.ActiveTime);
                            dll.LucamGpioWrite(camera, (byte)(gpoValue & 0x07));
                        }
                        else
                        {
                            dll.LucamGpioWrite(camera, (byte)(gpoValue & 0x07));
                            Thread.Sleep(inState.ActiveTime);
                            dll.LucamGpioWrite(camera, (byte)(gpoValue | GPO4));
                        }

                        break;


                }

            }
        }

        private void ToggleIOCB_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sets or clears one mask bit and leaves every other bit as it was, including bits above
        /// 0x0F. For example, SetBit(0x05, 0x04, false) gives 0x01.
        /// </summary>
        byte SetBit(byte regValue, byte bit, bool enable)
        {
            if (enable)
                regValue |= bit;   // set the bit
            else
                regValue &= (byte)(~bit);  // clear the bit

            return regValue;
        }

        /// <summary>
        /// `t` is nonzero only if the bit was clear, and then the bit is set. From 0x06 with bit
        /// 0x04: t = 0x04, then ~t &amp; 0x04 = 0, so the bit is cleared, giving 0x02.
        /// </summary>
        byte ToggleBit(byte regValue, byte bit)
        {
            byte t = (byte)(regValue & bit);
            t = (byte)(~t & bit);
            regValue = SetBit(regValue, bit, t > 0);

            return regValue;
        }


        /// <summary>
        /// Inverts one output for the Active time and then inverts it back, all on the UI thread.
        /// The read and write results are not checked.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            byte gpoValue = 0;
            byte gpiValue = 0;
            byte gpoBit = 1;
            int toggleTime;
            Single time;
            try
            {
                // Parses the Active time as a decimal, so "12.6" is accepted here while the
                // periodic Start needs an integer.
                time = Convert.ToSingle(ActiveTimeTB.Text);
            }
            catch (FormatException ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }

            // `Math.Round` rounds midpoints to even: "12.6" becomes 13 ms and "12.5" becomes 12
            // ms.
            toggleTime = Convert.ToInt32(Math.Round(time));
            dll.LucamGpioRead(camera, ref gpoValue, ref gpiValue);
            // Any text other than the first three names, including every "GPIO" entry, pulses
            // GPO4.
            if (ToggleIOCB.Text == "GPO1")
                gpoBit = GPO1;
            else if (ToggleIOCB.Text == "GPO2")
                gpoBit = GPO2;
            else if (ToggleIOCB.Text == "GPO3")
                gpoBit = GPO3;
            else
                gpoBit = GPO4;
            gpoValue = ToggleBit(gpoValue, gpoBit);
            api.GpioWrite(camera, gpoValue);
            Thread.Sleep(toggleTime);
            // Reads again after the sleep, so the second write restores only the pulsed bit and
            // keeps any change to other lines made in the meantime.
            api.GpioRead(camera, ref gpoValue, ref gpiValue);
            gpoValue = ToggleBit(gpoValue, gpoBit);
            api.GpioWrite(camera, gpoValue);
        }
    }
}
