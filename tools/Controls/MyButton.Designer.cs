namespace tools.Controls
{
    partial class MyButton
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.panel_mid = new System.Windows.Forms.Panel();
            this.ButtonText = new System.Windows.Forms.Label();
            this.panel_right = new System.Windows.Forms.Panel();
            this.panel_left = new System.Windows.Forms.Panel();
            this.panel_mid.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_mid
            // 
            this.panel_mid.AutoSize = true;
            this.panel_mid.BackgroundImage = global::tools.Properties.Resources.button1_mid;
            this.panel_mid.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel_mid.Controls.Add(this.ButtonText);
            this.panel_mid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_mid.Location = new System.Drawing.Point(10, 0);
            this.panel_mid.MaximumSize = new System.Drawing.Size(0, 28);
            this.panel_mid.MinimumSize = new System.Drawing.Size(0, 28);
            this.panel_mid.Name = "panel_mid";
            this.panel_mid.Size = new System.Drawing.Size(72, 28);
            this.panel_mid.TabIndex = 5;
            // 
            // ButtonText
            // 
            this.ButtonText.AutoSize = true;
            this.ButtonText.BackColor = System.Drawing.Color.Transparent;
            this.ButtonText.ForeColor = System.Drawing.Color.White;
            this.ButtonText.Location = new System.Drawing.Point(4, 8);
            this.ButtonText.Name = "ButtonText";
            this.ButtonText.Size = new System.Drawing.Size(65, 12);
            this.ButtonText.TabIndex = 0;
            this.ButtonText.Text = "[按钮名称]";
            // 
            // panel_right
            // 
            this.panel_right.BackgroundImage = global::tools.Properties.Resources.button1_right;
            this.panel_right.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_right.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_right.Location = new System.Drawing.Point(82, 0);
            this.panel_right.MaximumSize = new System.Drawing.Size(10, 28);
            this.panel_right.MinimumSize = new System.Drawing.Size(10, 28);
            this.panel_right.Name = "panel_right";
            this.panel_right.Size = new System.Drawing.Size(10, 28);
            this.panel_right.TabIndex = 4;
            // 
            // panel_left
            // 
            this.panel_left.BackgroundImage = global::tools.Properties.Resources.button1_left;
            this.panel_left.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_left.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_left.Location = new System.Drawing.Point(0, 0);
            this.panel_left.MaximumSize = new System.Drawing.Size(10, 28);
            this.panel_left.MinimumSize = new System.Drawing.Size(10, 28);
            this.panel_left.Name = "panel_left";
            this.panel_left.Size = new System.Drawing.Size(10, 28);
            this.panel_left.TabIndex = 3;
            // 
            // MyButton
            // 
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel_mid);
            this.Controls.Add(this.panel_right);
            this.Controls.Add(this.panel_left);
            this.MaximumSize = new System.Drawing.Size(0, 28);
            this.MinimumSize = new System.Drawing.Size(0, 28);
            this.Name = "MyButton";
            this.Size = new System.Drawing.Size(92, 28);
            this.panel_mid.ResumeLayout(false);
            this.panel_mid.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel_mid;
        private System.Windows.Forms.Label ButtonText;
        private System.Windows.Forms.Panel panel_right;
        private System.Windows.Forms.Panel panel_left;
    }
}
