/*
 * A tab title strip: a label sits on a panel whose background image marks the tab's state. The
 * image is plain when the tab is unselected, highlighted while the mouse is over it, and absent
 * when the tab is selected. A click stores this control's Name in
 * share.Control_share.ThisClickFormTab and then raises ControlClick, so the hosting form can tell
 * which tab was hit. BackImg switches between the selected and unselected looks, and FormTitle
 * resizes the control to fit its label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace tools.Controls
{
    public partial class FormTab : UserControl
    {
        /// <summary>
        /// Raised only after the shared click record is updated, so handlers can read
        /// ThisClickFormTab to find this tab.
        /// </summary>
        public event EventHandler ControlClick;
        public FormTab()
        {
            // Must run before the handlers below, because panel_backimg is created here.
            InitializeComponent();

            //注册标题背景绘制事件
            this.panel_backimg.Paint += new PaintEventHandler(panel_backimg_Paint);
            //注册标题控件鼠标点击事件
            this.panel_backimg.MouseClick += new MouseEventHandler(panel_backimg_MouseClick);
            //注册标题的背景图的鼠标悬浮事件
            this.panel_backimg.MouseEnter += new EventHandler(panel_backimg_MouseEnter);
            this.panel_backimg.MouseHover += new EventHandler(panel_backimg_MouseHover);
            this.panel_backimg.MouseLeave += new EventHandler(panel_backimg_MouseLeave);
        }
        private void panel_backimg_MouseClick(object sender, MouseEventArgs e)
        {
            //设置公共类中变量信息，识别最后一次点击，以便确定Form在集合中的位置！
            share.Control_share.ThisClickFormTab = this.Name;

            //触发标题UserControl 控件的点击事件（可以用于包含这个控件的窗体的标题位置的变化）
            if (this.ControlClick != null)
                this.ControlClick(this, new EventArgs());
        }
        /// <summary>
        /// A null background marks the selected tab (see BackImg), so the hover and leave handlers
        /// only swap images on unselected tabs.
        /// </summary>
        private void panel_backimg_MouseLeave(object sender, EventArgs e)
        {
            if (this.panel_backimg.BackgroundImage != null)
            {
                this.panel_backimg.BackgroundImage = Properties.Resources.len_h20;
            }
        }
        private void panel_backimg_MouseHover(object sender, EventArgs e)
        {
            if (this.panel_backimg.BackgroundImage != null)
            {
                this.panel_backimg.BackgroundImage = Properties.Resources.FormTabTitle_bg2;
            }            
        }
        /// <summary>
        /// Enter and Hover both set the highlight image, so the change shows as soon as the pointer
        /// arrives.
        /// </summary>
        private void panel_backimg_MouseEnter(object sender, EventArgs e)
        {
            if (this.panel_backimg.BackgroundImage != null)
            {
                this.panel_backimg.BackgroundImage = Properties.Resources.FormTabTitle_bg2;
            }           
        }
        //标题背景绘制事件
        private void panel_backimg_Paint(object sender, PaintEventArgs e)
        {
            // When the background differs from this resource, each Label child is hidden and its
            // text is drawn straight onto the panel at the label's position and colour.
            if (this.panel_backimg.BackgroundImage != Properties.Resources.FormTabTitle_bg1)
            {
                foreach (Control crl in this.panel_backimg.Controls)
                {
                    if (crl is Label)
                    {
                        crl.Visible = false;
                        using (SolidBrush brush = new SolidBrush(crl.ForeColor))
                            e.Graphics.DrawString(crl.Text, crl.Font
                                , brush
                                , crl.Left
                                , crl.Top
                                );
                    }
                }
            }
        }
        /// <summary>
        /// 控件本身的文体
        /// </summary>
        public string FormTitle {
            set {
                this.label_title.Text = value;
                // Width is the label width plus 6, so the designer label of 59 gives 65, the
                // panel's designer width. AutoSize is then turned off so that this size holds.
                this.Size = new Size(this.label_title.Size.Width + 6, this.label_title.Size.Height);
                this.panel_backimg.Size = new Size(this.label_title.Size.Width + 6, this.label_title.Size.Height);
                this.AutoSize = false;
                this.panel_backimg.AutoSize = false;
            }
            get {
                return this.label_title.Text;
            }
        }
        public void BackImg(string ntype) {
            // Any other string leaves the background as it is.
            if (ntype == "unselect") {
                this.panel_backimg.BackgroundImage = Properties.Resources.len_h20;
            }
            if (ntype == "selected") {
                this.panel_backimg.BackgroundImage = null;
            }
        }
    }
}
