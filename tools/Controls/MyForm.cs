/*
 * Builds a custom title-bar control: after the designer layout is created, the constructor
 * attaches the min, max, close and title panels' mouse events to handlers in the designer partial,
 * which swap button images and re-raise the public events.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
/*引入的命名空间*/
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace tools.Controls
{
    public partial class MyForm : System.Windows.Forms.UserControl
    {
        #region 构造函数
        public MyForm()
        {
            // Must run before the subscriptions below, since the panels are null until it creates
            // them.
            InitializeComponent();
            // Enter, down and leave swap the button's image to its _2, _3 and _1 version; click
            // raises the matching public event only when it has subscribers.
            panel_min.MouseEnter += new EventHandler(panel_min_MouseEnter);
            panel_min.Click += new EventHandler(panel_min_Click);
            panel_min.MouseLeave += new EventHandler(panel_min_MouseLeave);
            panel_min.MouseDown += new MouseEventHandler(panel_min_MouseDown);


            panel_max.MouseDown += new MouseEventHandler(panel_max_MouseDown);
            panel_max.MouseEnter += new EventHandler(panel_max_MouseEnter);
            panel_max.MouseLeave += new EventHandler(panel_max_MouseLeave);
            panel_max.Click += new EventHandler(panel_max_Click);

            panel_close.MouseLeave += new EventHandler(panel_close_MouseLeave);
            panel_close.MouseDown += new MouseEventHandler(panel_close_MouseDown);
            panel_close.Click += new EventHandler(panel_close_Click);
            panel_close.MouseEnter += new EventHandler(panel_close_MouseEnter);

            // Title mouse events are re-raised with this control as sender and the button always
            // reported as Left.
            panel_FormTitle.MouseDown += new MouseEventHandler(panel_FormTitle_MouseDown);
            panel_FormTitle.MouseMove += new MouseEventHandler(panel_FormTitle_MouseMove);
            panel_FormTitle.MouseUp += new MouseEventHandler(panel_FormTitle_MouseUp);
        }
        #endregion
    }
}
