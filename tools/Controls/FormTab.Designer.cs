namespace tools.Controls
{
    partial class FormTab
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel_backimg = new System.Windows.Forms.Panel();
            this.label_title = new System.Windows.Forms.Label();
            this.panel_jg = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel_backimg.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.BackgroundImage = global::tools.Properties.Resources._506EAA;
            this.panel1.Controls.Add(this.panel_backimg);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.panel1.Size = new System.Drawing.Size(67, 21);
            this.panel1.TabIndex = 1;
            // 
            // panel_backimg
            // 
            this.panel_backimg.AutoSize = true;
            this.panel_backimg.BackColor = System.Drawing.Color.White;
            this.panel_backimg.BackgroundImage = global::tools.Properties.Resources.len_h20;
            this.panel_backimg.Controls.Add(this.label_title);
            this.panel_backimg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_backimg.Location = new System.Drawing.Point(1, 1);
            this.panel_backimg.Name = "panel_backimg";
            this.panel_backimg.Size = new System.Drawing.Size(65, 20);
            this.panel_backimg.TabIndex = 1;
            // 
            // label_title
            // 
            this.label_title.AutoSize = true;
            this.label_title.BackColor = System.Drawing.Color.Transparent;
            this.label_title.Location = new System.Drawing.Point(3, 4);
            this.label_title.Name = "label_title";
            this.label_title.Size = new System.Drawing.Size(59, 12);
            this.label_title.TabIndex = 0;
            this.label_title.Text = "FormTitle";
            // 
            // panel_jg
            // 
            this.panel_jg.BackgroundImage = global::tools.Properties.Resources.FormTabTitle_bg1;
            this.panel_jg.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_jg.Location = new System.Drawing.Point(67, 0);
            this.panel_jg.Name = "panel_jg";
            this.panel_jg.Size = new System.Drawing.Size(3, 21);
            this.panel_jg.TabIndex = 0;
            // 
            // FormTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel_jg);
            this.Name = "FormTab";
            this.Size = new System.Drawing.Size(70, 21);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel_backimg.ResumeLayout(false);
            this.panel_backimg.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel_jg;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel_backimg;
        private System.Windows.Forms.Label label_title;
    }
}
