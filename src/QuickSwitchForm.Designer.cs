namespace QuickSwitch
{
    partial class QuickSwitchForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.PictureBox WifiPB;
        private System.Windows.Forms.PictureBox BluetoothPB;
        private System.Windows.Forms.PictureBox ThreeFiveGPB;
        private System.Windows.Forms.PictureBox GPSPB;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.PictureBox FramePB;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuickSwitchForm));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.GPSPB = new System.Windows.Forms.PictureBox();
            this.ThreeFiveGPB = new System.Windows.Forms.PictureBox();
            this.BluetoothPB = new System.Windows.Forms.PictureBox();
            this.WifiPB = new System.Windows.Forms.PictureBox();
            this.FramePB = new System.Windows.Forms.PictureBox();
            this.pbClose = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.GPSPB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ThreeFiveGPB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BluetoothPB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WifiPB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FramePB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            this.SuspendLayout();
            // 
            // GPSPB
            // 
            this.GPSPB.BackColor = System.Drawing.Color.Transparent;
            this.GPSPB.Image = global::QuickSwitch.Properties.Resources.GPS_On_new;
            this.GPSPB.Location = new System.Drawing.Point(184, 12);
            this.GPSPB.Name = "GPSPB";
            this.GPSPB.Size = new System.Drawing.Size(82, 82);
            this.GPSPB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.GPSPB.TabIndex = 3;
            this.GPSPB.TabStop = false;
            this.toolTip1.SetToolTip(this.GPSPB, "GPS");
            this.GPSPB.Click += new System.EventHandler(this.GPSPB_Click);
            // 
            // ThreeFiveGPB
            // 
            this.ThreeFiveGPB.BackColor = System.Drawing.Color.Transparent;
            this.ThreeFiveGPB.Image = global::QuickSwitch.Properties.Resources._3g_On_new;
            this.ThreeFiveGPB.Location = new System.Drawing.Point(272, 12);
            this.ThreeFiveGPB.Name = "ThreeFiveGPB";
            this.ThreeFiveGPB.Size = new System.Drawing.Size(82, 82);
            this.ThreeFiveGPB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.ThreeFiveGPB.TabIndex = 2;
            this.ThreeFiveGPB.TabStop = false;
            this.toolTip1.SetToolTip(this.ThreeFiveGPB, "3.5G");
            this.ThreeFiveGPB.Click += new System.EventHandler(this.ThreeFiveGPB_Click);
            // 
            // BluetoothPB
            // 
            this.BluetoothPB.BackColor = System.Drawing.Color.Transparent;
            this.BluetoothPB.Image = global::QuickSwitch.Properties.Resources.BT_On_new;
            this.BluetoothPB.Location = new System.Drawing.Point(96, 12);
            this.BluetoothPB.Name = "BluetoothPB";
            this.BluetoothPB.Size = new System.Drawing.Size(82, 82);
            this.BluetoothPB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.BluetoothPB.TabIndex = 1;
            this.BluetoothPB.TabStop = false;
            this.toolTip1.SetToolTip(this.BluetoothPB, "Bluetooth");
            this.BluetoothPB.Click += new System.EventHandler(this.BluetoothPB_Click);
            // 
            // WifiPB
            // 
            this.WifiPB.BackColor = System.Drawing.Color.Transparent;
            this.WifiPB.Image = global::QuickSwitch.Properties.Resources.Wifi_On_new;
            this.WifiPB.Location = new System.Drawing.Point(8, 12);
            this.WifiPB.Name = "WifiPB";
            this.WifiPB.Size = new System.Drawing.Size(82, 82);
            this.WifiPB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.WifiPB.TabIndex = 0;
            this.WifiPB.TabStop = false;
            this.toolTip1.SetToolTip(this.WifiPB, "Wireless");
            this.WifiPB.Click += new System.EventHandler(this.WifiPB_Click);
            // 
            // FramePB
            // 
            this.FramePB.BackColor = System.Drawing.Color.Transparent;
            this.FramePB.Image = global::QuickSwitch.Properties.Resources.FrameWhite;
            this.FramePB.Location = new System.Drawing.Point(6, 10);
            this.FramePB.Name = "FramePB";
            this.FramePB.Size = new System.Drawing.Size(86, 86);
            this.FramePB.TabIndex = 4;
            this.FramePB.TabStop = false;
            // 
            // pbClose
            // 
            this.pbClose.BackColor = System.Drawing.Color.Transparent;
            this.pbClose.Image = ((System.Drawing.Image)(resources.GetObject("pbClose.Image")));
            this.pbClose.Location = new System.Drawing.Point(358, 1);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(9, 12);
            this.pbClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbClose.TabIndex = 5;
            this.pbClose.TabStop = false;
            this.pbClose.Click += new System.EventHandler(this.pbClose_Click);
            // 
            // QuickSwitchForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.BackgroundImage = global::QuickSwitch.Properties.Resources.background;
            this.ClientSize = new System.Drawing.Size(370, 100);
            this.Controls.Add(this.pbClose);
            this.Controls.Add(this.ThreeFiveGPB);
            this.Controls.Add(this.GPSPB);
            this.Controls.Add(this.BluetoothPB);
            this.Controls.Add(this.WifiPB);
            this.Controls.Add(this.FramePB);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "QuickSwitchForm";
            this.ShowInTaskbar = false;
            this.Text = "QuickSwitch";
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.DimGray;
            this.Load += new System.EventHandler(this.QuickSwitchForm_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.QuickSwitchForm_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.GPSPB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ThreeFiveGPB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BluetoothPB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WifiPB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FramePB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.PictureBox pbClose;
    }
}
