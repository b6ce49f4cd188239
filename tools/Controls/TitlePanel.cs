/*
 * Hosts child controls under a title strip that holds a caption label and a small close image.
 * Controls added to the panel, by the designer or in code, are moved into the inner
 * titlePanel_main, which fills the area under the strip and scrolls when its content overflows. At
 * paint time the caption label is hidden and its text is drawn straight onto the strip. The close
 * image swaps pictures as the mouse enters and leaves, and a click only raises ClosePanel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using tools.Properties;

namespace tools.Controls
{
    //带标题面板
    [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design",typeof(System.ComponentModel.Design.IDesigner))]
    public class TitlePanel : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.Label label_title;
        private System.Windows.Forms.PictureBox Close_button;
        private System.Windows.Forms.Panel panel_title;
        /// <summary>
        /// Receives every control later added to this panel; see TitlePanel_ControlAdded.
        /// </summary>
        private TitlePanel_main titlePanel_main;

        //面板标题
        public string PanelTitle
        {
            get
            {
                return label_title.Text;
               
            }
            set
            {
                label_title.Text = value;
            }
        }

        //关闭按钮显示或隐藏
        #region
        /// <summary>
        /// 关闭按钮显示或隐藏
        /// </summary>
        public bool CloseButton_visible
        {
            get
            {
                return Close_button.Visible;
            }
            set
            {
                Close_button.Visible = value;
            }
        }
        #endregion

        //关闭按钮事件
        #region
        /// <summary>
        /// 关闭按钮事件
        /// </summary>
        [Category("Action")]
        public event EventHandler ClosePanel;
        #endregion

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public TitlePanel()
        {
            InitializeComponent();

            this.SetStyle(ControlStyles.ContainerControl, true);

            panel_title.Paint += new PaintEventHandler(panel_title_Paint);

            Close_button.MouseHover += new EventHandler(Close_button_MouseHover);
            Close_button.MouseLeave += new EventHandler(Close_button_MouseLeave);
            Close_button.MouseEnter += new EventHandler(Close_button_MouseEnter);
            // Attached after InitializeComponent so the strip and titlePanel_main, which that
            // method adds directly, stay children of this control instead of being moved into the
            // body.
            this.ControlAdded += new ControlEventHandler(TitlePanel_ControlAdded);
        }

        //在本控件上添加控件时的默认响应
        #region
        /// <summary>
        /// 在本控件上添加控件时的默认响应
        /// </summary>
        void TitlePanel_ControlAdded(object sender, ControlEventArgs e)
        {
            // Setting Parent takes the control out of this control's Controls and puts it in the
            // body, which fills the area below the Top-docked strip.
            e.Control.Parent = titlePanel_main;
        }
        #endregion

        /// <summary>
        /// Entering or hovering shows close_panel2, and leaving restores close_panel1, the image
        /// set in InitializeComponent.
        /// </summary>
        void Close_button_MouseEnter(object sender, EventArgs e)
        {
            Close_button.Image = Resources.close_panel2;
        }

        void Close_button_MouseLeave(object sender, EventArgs e)
        {
            Close_button.Image = Resources.close_panel1;
        }

        void Close_button_MouseHover(object sender, EventArgs e)
        {
           Close_button.Image = Resources.close_panel2;
        }

        /// <summary>
        /// 使面板标题中显示,在设计时不显示的标题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void panel_title_Paint(object sender, PaintEventArgs e)
        {
            foreach (Control c in panel_title.Controls)//循环所有label
            {
                if (c is Label)
                {
                    // Hiding the label keeps its SystemColors.Control background off the strip, so
                    // only the text shows over the strip's background image.
                    c.Visible = false;

                    // The label's Left and Top are already relative to the strip, so the text is
                    // drawn where the label sits: a label at (3,5) is drawn at (3,5).
                    using (SolidBrush brush = new SolidBrush(c.ForeColor))
                        e.Graphics.DrawString(c.Text, c.Font, brush, c.Left, c.Top);
                }
            }
        }

        //关闭按钮有点击
        #region
        /// <summary>
        /// 关闭按钮有点击
        /// </summary>
        void Close_button_Click(object sender, EventArgs e)
        {
            // Raised with this panel as sender only when a handler is attached.
            if (ClosePanel != null)
            {
                ClosePanel(this, new EventArgs());
            }
        }
        #endregion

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
            this.Close_button = new System.Windows.Forms.PictureBox();
            this.label_title = new System.Windows.Forms.Label();
            this.panel_title = new System.Windows.Forms.Panel();
            this.titlePanel_main = new TitlePanel_main();
            ((System.ComponentModel.ISupportInitialize)(this.Close_button)).BeginInit();
            this.panel_title.SuspendLayout();
            this.SuspendLayout();
            // 
            // Close_button
            // 
            this.Close_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Close_button.BackColor = System.Drawing.Color.Transparent;
            this.Close_button.Image = global::tools.Properties.Resources.close_panel1;
            this.Close_button.Location = new System.Drawing.Point(213, 6);
            this.Close_button.Name = "Close_button";
            this.Close_button.Size = new System.Drawing.Size(10, 9);
            this.Close_button.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.Close_button.TabIndex = 0;
            this.Close_button.TabStop = false;
            this.Close_button.Click += new System.EventHandler(this.Close_button_Click);
            // 
            // label_title
            // 
            this.label_title.AutoSize = true;
            this.label_title.BackColor = System.Drawing.SystemColors.Control;
            this.label_title.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label_title.Location = new System.Drawing.Point(3, 5);
            this.label_title.Name = "label_title";
            this.label_title.Size = new System.Drawing.Size(65, 12);
            this.label_title.TabIndex = 0;
            this.label_title.Text = "PanelTitle";
            this.label_title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_title
            // 
            this.panel_title.BackgroundImage = global::tools.Properties.Resources.len_h20;
            this.panel_title.Controls.Add(this.label_title);
            this.panel_title.Controls.Add(this.Close_button);
            this.panel_title.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_title.Location = new System.Drawing.Point(1, 1);
            this.panel_title.Name = "panel_title";
            this.panel_title.Size = new System.Drawing.Size(226, 20);
            this.panel_title.TabIndex = 1;
            // 
            // titlePanel_main
            // 
            this.titlePanel_main.AutoScroll = true;
            this.titlePanel_main.BackColor = System.Drawing.Color.White;
            this.titlePanel_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.titlePanel_main.Location = new System.Drawing.Point(1, 21);
            this.titlePanel_main.Name = "titlePanel_main";
            this.titlePanel_main.Size = new System.Drawing.Size(226, 207);
            this.titlePanel_main.TabIndex = 3;
            // 
            // TitlePanel
            // 
            this.SetStyle(System.Windows.Forms.ControlStyles.ContainerControl, true);
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::tools.Properties.Resources._506EAA;
            this.Controls.Add(this.titlePanel_main);
            this.Controls.Add(this.panel_title);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "TitlePanel";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(228, 229);
            ((System.ComponentModel.ISupportInitialize)(this.Close_button)).EndInit();
            this.panel_title.ResumeLayout(false);
            this.panel_title.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
