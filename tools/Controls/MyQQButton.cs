/*
 * A button-like user control made of three docked panels: thin left and right edge strips and a
 * middle panel holding a centered image above a bottom-docked caption. Pressing the mouse on the
 * middle panel, image or caption swaps only the middle background to its clicked image. That image
 * stays until MyButtonMouseLeave restores all three backgrounds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using tools.Properties;

namespace tools.Controls
{
    //QQ样式按钮：上图下文字
    public class MyQQButton : UserControl
    {
        private System.Windows.Forms.Panel panel_left;
        private System.Windows.Forms.Panel panel_mid;
        private System.Windows.Forms.Panel panel_right;
        private System.Windows.Forms.PictureBox pictureBox_img;
        private System.Windows.Forms.Label label_text;

        public MyQQButton()
        {
            InitializeComponent();
            // The image and caption cover most of the middle panel, so their own presses are
            // routed to the same handler.
            panel_mid.MouseDown += new MouseEventHandler(MyQQButton_MouseDown);
            pictureBox_img.MouseDown += new MouseEventHandler(MyQQButton_MouseDown);
            label_text.MouseDown += new MouseEventHandler(MyQQButton_MouseDown);
        }

        private void MyQQButton_MouseDown(object sender, MouseEventArgs e)
        {
            panel_mid.BackgroundImage = Resources.MyQQButton_bg_mid_clicked;
        }

        //恢复按钮背景
        public void MyButtonMouseLeave()
        {
            panel_left.BackgroundImage = Resources.MyQQButton_bg_Left;
            panel_mid.BackgroundImage = Resources.MyQQButton_bg_mid;
            panel_right.BackgroundImage = Resources.MyQQButton_bg_right;
        }

        public string MyButtonText
        {
            get { return label_text.Text; }
            set { label_text.Text = value; }
        }

        public Image MyButtonImg
        {
            get { return pictureBox_img.Image; }
            set { pictureBox_img.Image = value; }
        }

        private void InitializeComponent()
        {
            this.panel_left = new System.Windows.Forms.Panel();
            this.panel_mid = new System.Windows.Forms.Panel();
            this.panel_right = new System.Windows.Forms.Panel();
            this.pictureBox_img = new System.Windows.Forms.PictureBox();
            this.label_text = new System.Windows.Forms.Label();
            this.panel_mid.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_left
            // 
            this.panel_left.BackgroundImage = global::tools.Properties.Resources.MyQQButton_bg_Left;
            this.panel_left.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_left.Name = "panel_left";
            this.panel_left.Size = new System.Drawing.Size(3, 75);
            // 
            // panel_right
            // 
            this.panel_right.BackgroundImage = global::tools.Properties.Resources.MyQQButton_bg_right;
            this.panel_right.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_right.Name = "panel_right";
            this.panel_right.Size = new System.Drawing.Size(3, 75);
            // 
            // pictureBox_img
            // 
            this.pictureBox_img.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_img.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_img.Name = "pictureBox_img";
            this.pictureBox_img.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // label_text
            // 
            this.label_text.BackColor = System.Drawing.Color.Transparent;
            this.label_text.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label_text.Name = "label_text";
            this.label_text.Size = new System.Drawing.Size(109, 20);
            this.label_text.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_mid
            // 
            this.panel_mid.BackgroundImage = global::tools.Properties.Resources.MyQQButton_bg_mid;
            this.panel_mid.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel_mid.Controls.Add(this.pictureBox_img);
            this.panel_mid.Controls.Add(this.label_text);
            this.panel_mid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_mid.Name = "panel_mid";
            // 
            // MyQQButton
            // 
            this.Controls.Add(this.panel_mid);
            this.Controls.Add(this.panel_right);
            this.Controls.Add(this.panel_left);
            this.Name = "MyQQButton";
            this.Size = new System.Drawing.Size(115, 75);
            this.panel_mid.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
