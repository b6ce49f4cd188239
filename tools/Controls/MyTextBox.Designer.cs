using System;
using System.Windows.Forms;

namespace tools.Controls
{
    public partial class MyTextBox
    {
        private System.Windows.Forms.Panel panel_jg;
        private System.Windows.Forms.Panel panel_label;
        private System.Windows.Forms.Label label;
        private System.Windows.Forms.TextBox textBox;
        private System.Windows.Forms.Panel panel_main;
        private System.Windows.Forms.Panel panel_textbox;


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
            this.panel_jg = new System.Windows.Forms.Panel();
            this.panel_label = new System.Windows.Forms.Panel();
            this.label = new System.Windows.Forms.Label();
            this.textBox = new System.Windows.Forms.TextBox();
            this.panel_main = new System.Windows.Forms.Panel();
            this.panel_textbox = new System.Windows.Forms.Panel();
            this.panel_label.SuspendLayout();
            this.panel_main.SuspendLayout();
            this.panel_textbox.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_jg
            // 
            this.panel_jg.AutoSize = true;
            this.panel_jg.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_jg.Location = new System.Drawing.Point(56, 0);
            this.panel_jg.MinimumSize = new System.Drawing.Size(5, 0);
            this.panel_jg.Name = "panel_jg";
            this.panel_jg.Size = new System.Drawing.Size(5, 21);
            this.panel_jg.TabIndex = 1;
            // 
            // panel_label
            // 
            this.panel_label.AutoSize = true;
            this.panel_label.Controls.Add(this.label);
            this.panel_label.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_label.Location = new System.Drawing.Point(0, 0);
            this.panel_label.MinimumSize = new System.Drawing.Size(30, 0);
            this.panel_label.Name = "panel_label";
            this.panel_label.Size = new System.Drawing.Size(56, 21);
            this.panel_label.TabIndex = 0;
            // 
            // label
            // 
            this.label.AutoSize = true;
            this.label.Location = new System.Drawing.Point(0, 4);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(53, 12);
            this.label.TabIndex = 0;
            this.label.Text = "[ 名称 ]";
            // 
            // textBox
            // 
            this.textBox.AcceptsReturn = true;
            this.textBox.BackColor = System.Drawing.Color.White;
            this.textBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox.Location = new System.Drawing.Point(0, 0);
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(139, 21);
            this.textBox.TabIndex = 0;
            // 
            // panel_main
            // 
            this.panel_main.Controls.Add(this.panel_textbox);
            this.panel_main.Controls.Add(this.panel_jg);
            this.panel_main.Controls.Add(this.panel_label);
            this.panel_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_main.Location = new System.Drawing.Point(0, 0);
            this.panel_main.Name = "panel_main";
            this.panel_main.Size = new System.Drawing.Size(200, 21);
            this.panel_main.TabIndex = 1;
            // 
            // panel_textbox
            // 
            this.panel_textbox.AutoSize = true;
            this.panel_textbox.Controls.Add(this.textBox);
            this.panel_textbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_textbox.Location = new System.Drawing.Point(61, 0);
            this.panel_textbox.MinimumSize = new System.Drawing.Size(10, 0);
            this.panel_textbox.Name = "panel_textbox";
            this.panel_textbox.Size = new System.Drawing.Size(139, 21);
            this.panel_textbox.TabIndex = 2;
            // 
            // MyTextBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel_main);
            this.Name = "MyTextBox";
            this.Size = new System.Drawing.Size(200, 21);
            this.Load += new System.EventHandler(this.MyTextBox_Load);
            this.MouseLeave += new System.EventHandler(this.MyTextBox_MouseLeave);
            this.panel_label.ResumeLayout(false);
            this.panel_label.PerformLayout();
            this.panel_main.ResumeLayout(false);
            this.panel_main.PerformLayout();
            this.panel_textbox.ResumeLayout(false);
            this.panel_textbox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.ComponentModel.IContainer components = null;
        private System.Drawing.Color focuscolor;

        private System.Drawing.Color lostfocuscolor;
    }
}
