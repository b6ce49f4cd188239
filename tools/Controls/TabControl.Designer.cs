namespace tools.Controls
{
    partial class TabControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabControl));
            this.panel = new System.Windows.Forms.Panel();
            this.tab_close = new System.Windows.Forms.PictureBox();
            this.MytabControl = new System.Windows.Forms.TabControl();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tab_close)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.BackColor = System.Drawing.SystemColors.Control;
            this.panel.Controls.Add(this.tab_close);
            this.panel.Controls.Add(this.MytabControl);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Margin = new System.Windows.Forms.Padding(0);
            this.panel.Name = "panel";
            this.panel.Padding = new System.Windows.Forms.Padding(2, 3, 2, 2);
            this.panel.Size = new System.Drawing.Size(393, 334);
            this.panel.TabIndex = 0;
            // 
            // tab_close
            // 
            this.tab_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tab_close.BackColor = System.Drawing.SystemColors.Control;
            this.tab_close.Enabled = false;
            this.tab_close.Image = tools.Properties.Resources.tab_close;
            this.tab_close.Location = new System.Drawing.Point(372, 4);
            this.tab_close.Name = "tab_close";
            this.tab_close.Size = new System.Drawing.Size(16, 16);
            this.tab_close.TabIndex = 1;
            this.tab_close.TabStop = false;
            this.tab_close.Visible = false;
            this.tab_close.Click += new System.EventHandler(this.tab_close_Click);
            // 
            // MytabControl
            // 
            this.MytabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MytabControl.HotTrack = true;
            this.MytabControl.ImageList = this.imageList1;
            this.MytabControl.Location = new System.Drawing.Point(2, 3);
            this.MytabControl.Margin = new System.Windows.Forms.Padding(0);
            this.MytabControl.Multiline = true;
            this.MytabControl.Name = "MytabControl";
            this.MytabControl.SelectedIndex = 0;
            this.MytabControl.ShowToolTips = true;
            this.MytabControl.Size = new System.Drawing.Size(389, 329);
            this.MytabControl.TabIndex = 0;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "tabs_m_tile.gif");
            // 
            // TabControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel);
            this.Name = "TabControl";
            this.Size = new System.Drawing.Size(393, 334);
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tab_close)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.TabControl MytabControl;
        private System.Windows.Forms.PictureBox tab_close;
        private System.Windows.Forms.ImageList imageList1;
    }
}
