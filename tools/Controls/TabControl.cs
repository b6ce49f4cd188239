/*
 * Hosts forms as pages of an inner tab control, with a small close picture in the top-right
 * corner. FormAddTabPage turns a form into a borderless child that fills a new page, or selects an
 * existing page whose text equals the form's Text. The first page is fixed: the close picture is
 * hidden while it is selected and a close click on it is ignored. check_have_tabpage aligns the
 * close picture with the page count after each add or close.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace tools.Controls
{
    public partial class TabControl : UserControl
    {


        /// <summary>
        /// 标签控件
        /// </summary>
        public TabControl()
        {
            InitializeComponent();
            // The close picture starts disabled and hidden, and stays so while there is at most
            // one page.
            check_have_tabpage();
            tab_close.MouseHover += new EventHandler(tab_close_MouseHover);
            tab_close.MouseLeave += new EventHandler(tab_close_MouseLeave);
            // Shows the close picture for every page except index 0.
            MytabControl.Selected += new TabControlEventHandler(MytabControl_Selected);
        }

        private void MytabControl_Selected(object sender, TabControlEventArgs e)
        {
            if (e.TabPageIndex == 0)
            {
                tab_close.Visible = false;
            }
            else
                tab_close.Visible = true;
        }

        private void tab_close_MouseLeave(object sender, EventArgs e)
        {
            tab_close.Image = tools.Properties.Resources.tab_close ;
        }

        /// <summary>
        /// Hover swaps in the highlighted image, and MouseLeave restores the normal one.
        /// </summary>
        private void tab_close_MouseHover(object sender, EventArgs e)
        {
            tab_close.Image = tools.Properties.Resources.tab_closing;
        }

        /// <summary>
        /// Pages are matched by text, so a second form with the same Text only selects the existing
        /// page.
        /// </summary>
        public void FormAddTabPage(Form MdiParent, Form myform)//嵌入窗口入口函数
        {
            foreach (TabPage tempTabpage in this.MytabControl.TabPages)
                if (tempTabpage.Text == myform.Text)
                {
                    this.MytabControl.SelectedTab = tempTabpage;
                    return;
                }

            // A form must stop being top-level before it can be added as a child control.
            myform.TopLevel = false ;
            myform.Parent = this.Parent ;
            
            TabPage tabPage = new TabPage();
            
            tabPage.Text = myform.Text;
            tabPage.AutoScroll = true;
            tabPage.ToolTipText = myform.Text;
            tabPage.BorderStyle = BorderStyle.Fixed3D;
            tabPage.Tag = myform.Tag;
            tabPage.Controls.Add(myform);
            MytabControl.TabPages.Add(tabPage);
            myform.FormBorderStyle = FormBorderStyle.None;
            myform.Show();
            myform.Dock = DockStyle.Fill;
            MytabControl.SelectedTab = tabPage;
            check_have_tabpage();
        }

        //关闭当前页
        private void tab_close_Click(object sender, EventArgs e)
        {
            // Index 0 is never closed.
            if (MytabControl.SelectedIndex == 0)//判断登陆页不能关闭
                return;
            // Each control on the page is cast to Form, which holds for pages built by
            // FormAddTabPage since they contain only the form.
            foreach (Form tempform in this.MytabControl.SelectedTab.Controls)
                tempform.Close();
            MytabControl.TabPages.Remove(MytabControl.SelectedTab);
            check_have_tabpage();
        }

        private void check_have_tabpage()
        {
            // With more than one page the close picture is enabled but visible only off the first
            // page; otherwise it is disabled and hidden.
            if (MytabControl.TabCount > 1)
            {
                tab_close.Visible = MytabControl.SelectedIndex != 0;//登陆页不显示关闭按钮
                this.tab_close.Enabled = true;
            }
            else
            {
                this.tab_close.Enabled = false;
                tab_close.Visible = false;
            }
        }
    }
}
