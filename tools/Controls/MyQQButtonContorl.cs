/*
 * Wraps a MyQQButton in a user control whose one-pixel padding shows the red background as a
 * border. The text and image are forwarded to the inner button through two properties. The
 * constructor runs InitializeComponent first so that the inner button exists before the mouse
 * handlers attach to it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace tools.Controls
{
    public class MyQQButtonContorl : UserControl
    {
        private MyQQButton myQQButton;
        private System.ComponentModel.IContainer components = null;

        public MyQQButtonContorl()
        {
            InitializeComponent();
            // Mouse enter, move and leave all route to the same MyButtonMouseLeave call on the
            // inner button, so each of these events is handled identically.
            myQQButton.MouseLeave+=new EventHandler(myQQButton_MouseLeave);
            myQQButton.MouseEnter+=new EventHandler(myQQButton_MouseEnter);
            myQQButton.MouseMove+=new MouseEventHandler(myQQButton_MouseMove);

        }

        void myQQButton_MouseMove(object sender, MouseEventArgs e)
        {
            myQQButton.MyButtonMouseLeave();
        }

        void myQQButton_MouseLeave(object sender, EventArgs e)
        {
            myQQButton.MyButtonMouseLeave();
        }

        void myQQButton_MouseEnter(object sender, EventArgs e)
        {
            myQQButton.MyButtonMouseLeave();
        }
      
        /// <summary>
        /// Both the text and the image are stored only on the inner button. This control keeps no
        /// copy, so reads always return the inner button's current values.
        /// </summary>
        public string MyButtonText  
        {
            get { return myQQButton.MyButtonText; }
            set { myQQButton.MyButtonText = value; }
        }

        public Image MyButtonImg
        {
            get { return myQQButton.MyButtonImg; }
            set { myQQButton.MyButtonImg = value; }
        }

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
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.myQQButton = new tools.Controls.MyQQButton();
            this.SuspendLayout();
            // 
            // myQQButton
            // 
            this.myQQButton.AutoSize = true;
            this.myQQButton.BackColor = System.Drawing.Color.Gainsboro;
            this.myQQButton.Location = new System.Drawing.Point(4, 4);
            this.myQQButton.MyButtonImg = null;
            this.myQQButton.MyButtonText = "名称";
            this.myQQButton.Name = "myQQButton";
            this.myQQButton.Padding = new System.Windows.Forms.Padding(20);
            this.myQQButton.Size = new System.Drawing.Size(115, 75);
            this.myQQButton.TabIndex = 0;
            // 
            // MyQQButtonContorl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Red;
            this.Controls.Add(this.myQQButton);
            this.Name = "MyQQButtonContorl";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(123, 83);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
