using System;
using System.Drawing;
using System.Windows.Forms;

namespace tools.Controls
{
    partial class MyForm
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
            this.panel_min = new System.Windows.Forms.Panel();
            this.panel_FormButtom = new System.Windows.Forms.Panel();
            this.panel_max = new System.Windows.Forms.Panel();
            this.panel_close = new System.Windows.Forms.Panel();
            this.panel_title_right = new System.Windows.Forms.Panel();
            this.panel_title_left = new System.Windows.Forms.Panel();
            this.panel_iconmain = new System.Windows.Forms.Panel();
            this.panel_main = new System.Windows.Forms.Panel();
            this.panel_main_bg = new System.Windows.Forms.Panel();
            this.panel_title = new System.Windows.Forms.Panel();
            this.panel_FormTitle = new System.Windows.Forms.Panel();
            this.panel_Icon = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Label_MyFormText = new System.Windows.Forms.Label();
            this.panel_FormButtom.SuspendLayout();
            this.panel_title_right.SuspendLayout();
            this.panel_main_bg.SuspendLayout();
            this.panel_title.SuspendLayout();
            this.panel_FormTitle.SuspendLayout();
            this.panel_Icon.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_min
            // 
            this.panel_min.BackgroundImage = global::tools.Properties.Resources.MyFormMin_1;
            this.panel_min.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_min.Location = new System.Drawing.Point(4, 0);
            this.panel_min.Name = "panel_min";
            this.panel_min.Size = new System.Drawing.Size(27, 22);
            this.panel_min.TabIndex = 2;
            // 
            // panel_FormButtom
            // 
            this.panel_FormButtom.Controls.Add(this.panel_min);
            this.panel_FormButtom.Controls.Add(this.panel_max);
            this.panel_FormButtom.Controls.Add(this.panel_close);
            this.panel_FormButtom.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_FormButtom.Location = new System.Drawing.Point(0, 0);
            this.panel_FormButtom.MaximumSize = new System.Drawing.Size(0, 22);
            this.panel_FormButtom.MinimumSize = new System.Drawing.Size(99, 22);
            this.panel_FormButtom.Name = "panel_FormButtom";
            this.panel_FormButtom.Size = new System.Drawing.Size(99, 22);
            this.panel_FormButtom.TabIndex = 2;
            // 
            // panel_max
            // 
            this.panel_max.BackgroundImage = global::tools.Properties.Resources.MyFormMax_1;
            this.panel_max.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_max.Location = new System.Drawing.Point(31, 0);
            this.panel_max.Name = "panel_max";
            this.panel_max.Size = new System.Drawing.Size(25, 22);
            this.panel_max.TabIndex = 1;
            // 
            // panel_close
            // 
            this.panel_close.BackColor = System.Drawing.Color.Transparent;
            this.panel_close.BackgroundImage = global::tools.Properties.Resources.MyFormClose_1;
            this.panel_close.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_close.Location = new System.Drawing.Point(56, 0);
            this.panel_close.Name = "panel_close";
            this.panel_close.Size = new System.Drawing.Size(43, 22);
            this.panel_close.TabIndex = 0;
            // 
            // panel_title_right
            // 
            this.panel_title_right.BackColor = System.Drawing.Color.Transparent;
            this.panel_title_right.BackgroundImage = global::tools.Properties.Resources.MyFormTopRight;
            this.panel_title_right.Controls.Add(this.panel_FormButtom);
            this.panel_title_right.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_title_right.Location = new System.Drawing.Point(216, 0);
            this.panel_title_right.Name = "panel_title_right";
            this.panel_title_right.Size = new System.Drawing.Size(99, 31);
            this.panel_title_right.TabIndex = 1;
            // 
            // panel_title_left
            // 
            this.panel_title_left.BackColor = System.Drawing.Color.Transparent;
            this.panel_title_left.BackgroundImage = global::tools.Properties.Resources.MyFormTopLeft;
            this.panel_title_left.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_title_left.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_title_left.Location = new System.Drawing.Point(0, 0);
            this.panel_title_left.Name = "panel_title_left";
            this.panel_title_left.Size = new System.Drawing.Size(7, 31);
            this.panel_title_left.TabIndex = 0;
            // 
            // panel_iconmain
            // 
            this.panel_iconmain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_iconmain.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_iconmain.Location = new System.Drawing.Point(0, 0);
            this.panel_iconmain.MaximumSize = new System.Drawing.Size(0, 22);
            this.panel_iconmain.MinimumSize = new System.Drawing.Size(22, 22);
            this.panel_iconmain.Name = "panel_iconmain";
            this.panel_iconmain.Size = new System.Drawing.Size(22, 22);
            this.panel_iconmain.TabIndex = 1;
            this.panel_iconmain.Visible = false;
            // 
            // panel_main
            // 
            this.panel_main.AutoSize = true;
            this.panel_main.BackColor = System.Drawing.Color.White;
            this.panel_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_main.Location = new System.Drawing.Point(1, 0);
            this.panel_main.Name = "panel_main";
            this.panel_main.Size = new System.Drawing.Size(313, 214);
            this.panel_main.TabIndex = 0;
            // 
            // panel_main_bg
            // 
            this.panel_main_bg.AutoSize = true;
            this.panel_main_bg.BackColor = System.Drawing.Color.Transparent;
            this.panel_main_bg.BackgroundImage = global::tools.Properties.Resources.MyFormMainBgImg;
            this.panel_main_bg.Controls.Add(this.panel_main);
            this.panel_main_bg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_main_bg.Location = new System.Drawing.Point(0, 31);
            this.panel_main_bg.Name = "panel_main_bg";
            this.panel_main_bg.Padding = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.panel_main_bg.Size = new System.Drawing.Size(315, 215);
            this.panel_main_bg.TabIndex = 3;
            // 
            // panel_title
            // 
            this.panel_title.BackColor = System.Drawing.Color.Transparent;
            this.panel_title.Controls.Add(this.panel_FormTitle);
            this.panel_title.Controls.Add(this.panel_title_right);
            this.panel_title.Controls.Add(this.panel_title_left);
            this.panel_title.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_title.Location = new System.Drawing.Point(0, 0);
            this.panel_title.MaximumSize = new System.Drawing.Size(0, 31);
            this.panel_title.MinimumSize = new System.Drawing.Size(0, 31);
            this.panel_title.Name = "panel_title";
            this.panel_title.Size = new System.Drawing.Size(315, 31);
            this.panel_title.TabIndex = 2;
            // 
            // panel_FormTitle
            // 
            this.panel_FormTitle.BackgroundImage = global::tools.Properties.Resources.MyFormTopMid;
            this.panel_FormTitle.Controls.Add(this.panel_Icon);
            this.panel_FormTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_FormTitle.Location = new System.Drawing.Point(7, 0);
            this.panel_FormTitle.Name = "panel_FormTitle";
            this.panel_FormTitle.Size = new System.Drawing.Size(209, 31);
            this.panel_FormTitle.TabIndex = 2;
            // 
            // panel_Icon
            // 
            this.panel_Icon.AutoSize = true;
            this.panel_Icon.Controls.Add(this.panel1);
            this.panel_Icon.Controls.Add(this.panel_iconmain);
            this.panel_Icon.Location = new System.Drawing.Point(1, 4);
            this.panel_Icon.MaximumSize = new System.Drawing.Size(0, 22);
            this.panel_Icon.MinimumSize = new System.Drawing.Size(50, 22);
            this.panel_Icon.Name = "panel_Icon";
            this.panel_Icon.Size = new System.Drawing.Size(76, 22);
            this.panel_Icon.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.Label_MyFormText);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(22, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(54, 22);
            this.panel1.TabIndex = 1;
            // 
            // Label_MyFormText
            // 
            this.Label_MyFormText.AutoSize = true;
            this.Label_MyFormText.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Label_MyFormText.ForeColor = System.Drawing.Color.White;
            this.Label_MyFormText.Location = new System.Drawing.Point(7, 5);
            this.Label_MyFormText.Name = "Label_MyFormText";
            this.Label_MyFormText.Size = new System.Drawing.Size(44, 12);
            this.Label_MyFormText.TabIndex = 3;
            this.Label_MyFormText.Text = "新窗口";
            // 
            // MyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Maroon;
            this.Controls.Add(this.panel_main_bg);
            this.Controls.Add(this.panel_title);
            this.MinimumSize = new System.Drawing.Size(100, 100);
            this.Name = "MyForm";
            this.Size = new System.Drawing.Size(315, 246);
            this.panel_FormButtom.ResumeLayout(false);
            this.panel_title_right.ResumeLayout(false);
            this.panel_main_bg.ResumeLayout(false);
            this.panel_main_bg.PerformLayout();
            this.panel_title.ResumeLayout(false);
            this.panel_FormTitle.ResumeLayout(false);
            this.panel_FormTitle.PerformLayout();
            this.panel_Icon.ResumeLayout(false);
            this.panel_Icon.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel_min;
        private System.Windows.Forms.Panel panel_FormButtom;
        private System.Windows.Forms.Panel panel_max;
        private System.Windows.Forms.Panel panel_close;
        private System.Windows.Forms.Panel panel_title_right;
        private System.Windows.Forms.Panel panel_title_left;
        private System.Windows.Forms.Panel panel_iconmain;
        private System.Windows.Forms.Panel panel_main;
        private System.Windows.Forms.Panel panel_main_bg;
        private System.Windows.Forms.Panel panel_title;
        private System.Windows.Forms.Panel panel_Icon;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label Label_MyFormText;
        private System.Windows.Forms.Panel panel_FormTitle;
        #region function
        public string MyFormText {
            get { return Label_MyFormText.Text; }
            set { Label_MyFormText.Text = value; }
        }
        #endregion
        
        #region Event
        public event EventHandler MinButtonClick;
        public event EventHandler MaxButtonClick;
        public event EventHandler CloseButtonClick;
        public event MouseEventHandler MyFormMouseDown;
        public event MouseEventHandler MyFormMouseUp;
        public event MouseEventHandler MyFormMouseMove;
        #endregion

        #region 方法
        public void AddForm(Form MdiParent, Form myform)
        {
            myform.TopLevel = false;
            myform.Parent = Parent;
            panel_main.Controls.Add(myform);
            myform.FormBorderStyle = FormBorderStyle.None;
            Label_MyFormText.Text = myform.Text;
            this.MinimumSize = new Size(myform.Size.Width, myform.Size.Height + 31);
            myform.Dock = DockStyle.Fill; 
            myform.Show();
        }
        #endregion

        #region 控件事件

        private void panel_FormTitle_MouseDown(object sender, MouseEventArgs e)
        {
            if (MyFormMouseDown != null)
            {
                MyFormMouseDown(this, new MouseEventArgs(MouseButtons.Left, e.Clicks, e.X, e.Y, e.Delta));
            }
        }

        private void panel_FormTitle_MouseUp(object sender, MouseEventArgs e)
        {
            if (MyFormMouseUp != null)
            {
                MyFormMouseUp(this, new MouseEventArgs(MouseButtons.Left, e.Clicks, e.X, e.Y, e.Delta));
            }
        }

        private void panel_FormTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (MyFormMouseMove != null)
            {
                MyFormMouseMove(this, new MouseEventArgs(MouseButtons.Left, e.Clicks, e.X, e.Y, e.Delta));
            }
        }


        private void panel_close_MouseLeave(object sender, EventArgs e)
        {
            panel_close.BackgroundImage = global::tools.Properties.Resources.MyFormClose_1;
        }

        private void panel_close_MouseEnter(object sender, EventArgs e)
        {
            panel_close.BackgroundImage = global::tools.Properties.Resources.MyFormClose_2;
        }

        private void panel_close_MouseDown(object sender, MouseEventArgs e)
        {
            panel_close.BackgroundImage = global::tools.Properties.Resources.MyFormClose_3;
        }

        private void panel_close_Click(object sender, EventArgs e)
        {
            if (CloseButtonClick != null)
            {
                CloseButtonClick(this, new EventArgs());
            }
        }


        private void panel_max_Click(object sender, EventArgs e)
        {
            if (MaxButtonClick != null)
            {
                MaxButtonClick(this, new EventArgs());
            }
        }

        private void panel_max_MouseLeave(object sender, EventArgs e)
        {
            panel_max.BackgroundImage = global::tools.Properties.Resources.MyFormMax_1;
        }

        private void panel_max_MouseDown(object sender, MouseEventArgs e)
        {
            panel_max.BackgroundImage = global::tools.Properties.Resources.MyFormMax_3;
        }

        private void panel_max_MouseEnter(object sender, EventArgs e)
        {
            panel_max.BackgroundImage = global::tools.Properties.Resources.MyFormMax_2;
        }


        private void panel_min_MouseLeave(object sender, EventArgs e)
        {
            panel_min.BackgroundImage = global::tools.Properties.Resources.MyFormMin_1;
        }

        private void panel_min_Click(object sender, EventArgs e)
        {
            if (MinButtonClick != null)
            {
                MinButtonClick(this, new EventArgs());
            }
        }

        private void panel_min_MouseDown(object sender, MouseEventArgs e)
        {
            panel_min.BackgroundImage = global::tools.Properties.Resources.MyFormMin_3;    
        }


        private void panel_min_MouseEnter(object sender, EventArgs e)
        {
            panel_min.BackgroundImage = global::tools.Properties.Resources.MyFormMin_2;
        }
        #endregion
    }
}
