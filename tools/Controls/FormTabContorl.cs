/*
 * Hosts child forms inside one control as tabs. FormAddTabPage strips a form of its top-level
 * frame, wraps it in a filling panel in panel_main, and adds a FormTab header to panel_tab.
 * Header, page and menu item are all named after the form's Text, and that name is the key that
 * ties them and the shared current-tab name together. Selecting a tab shows the page with the
 * matching name and hides the rest. When headers overflow panel_tab, fix_tab_len_min moves them
 * into the drop-down MenuStrip opened by more_button, and fix_tab_len_max brings them back when
 * room grows.
 */
namespace tools.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FormTabContorl : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds one item per header that did not fit; each item's Name and Text are the form
        /// title, so it can be rebuilt into a header later.
        /// </summary>
        private ContextMenuStrip MenuStrip;
        private Panel panel1;
        private Panel panel2;
        private Panel panel_ctrl;
        private Panel panel_main;
        private Panel panel_tab;
        private PictureBox Close_button;
        private PictureBox more_button;

        /// <summary>
        /// Handlers are attached after InitializeComponent because the buttons and panels exist
        /// only from that call on.
        /// </summary>
        public FormTabContorl()
        {
            this.InitializeComponent();
            this.Close_button.MouseEnter += new EventHandler(this.Close_button_MouseEnter);
            this.Close_button.MouseHover += new EventHandler(this.Close_button_MouseHover);
            this.Close_button.MouseLeave += new EventHandler(this.Close_button_MouseLeave);
            this.panel_tab.SizeChanged += new EventHandler(this.panel_tab_SizeChanged);
            // Seeds the stored strip width so the first SizeChanged compares against the real
            // starting width instead of zero.
            share.Control_share.Panel_tab_SizeWidth = this.panel_tab.Size.Width;
            this.more_button.MouseUp += new MouseEventHandler(this.more_button_MouseUp);
        }

        private void more_button_MouseUp(object sender, MouseEventArgs e)
        {
            // Opens the overflow menu at the release point, given relative to more_button.
            this.MenuStrip.Show(this.more_button, e.X, e.Y);
        }

        /// <summary>
        /// A wider strip tries to pull tabs back from the menu; an equal or narrower one pushes
        /// overflow out. With a stored width of 380 and a new width of 500, fix_tab_len_max runs,
        /// and the new width is then stored for the next comparison.
        /// </summary>
        private void panel_tab_SizeChanged(object sender, EventArgs e)
        {
            if (this.panel_tab.Size.Width > share.Control_share.Panel_tab_SizeWidth)
            {
                this.fix_tab_len_max();
            }
            else
            {
                this.fix_tab_len_min("");
            }
            share.Control_share.Panel_tab_SizeWidth = this.panel_tab.Size.Width;
        }

        /// <summary>
        /// close_panel1 is the resting image; the enter and hover handlers below swap in
        /// close_panel2.
        /// </summary>
        private void Close_button_MouseLeave(object sender, EventArgs e)
        {
            this.Close_button.Image = global::tools.Properties.Resources.close_panel1;
        }

        private void Close_button_MouseHover(object sender, EventArgs e)
        {
            this.Close_button.Image = global::tools.Properties.Resources.close_panel2;
        }

        private void Close_button_MouseEnter(object sender, EventArgs e)
        {
            this.Close_button.Image = global::tools.Properties.Resources.close_panel2;
        }

        /// <summary>
        /// The form's Text is the tab key, so a form whose title already has a header, or an item
        /// in the overflow menu, only selects that tab and returns; the new form is never shown.
        /// </summary>
        public void FormAddTabPage(Form MdiParent, Form myform)
        {
            foreach (Control control in this.panel_tab.Controls)
            {
                if (control.Name == myform.Text)
                {
                    this.select_tab(myform.Text);
                    return;
                }
            }
            // A header that overflowed into the menu is brought back as a menu click would.
            if (this.MenuStrip.Items.ContainsKey(myform.Text))
            {
                this.MyMenu_Click(this.MenuStrip.Items[myform.Text], EventArgs.Empty);
                return;
            }
            // A form must stop being top-level before it can be placed inside another control;
            // Windows Forms rejects adding a top-level form as a child.
            myform.TopLevel = false;
            myform.Parent = this.Parent;
            FormTab tab = new FormTab();
            tab.FormTitle = myform.Text;
            // Records the new tab as current before the headers are restyled and before
            // fix_tab_len_min checks which header to keep.
            share.Control_share.ThisClickFormTab = myform.Text;
            tab.Tag = myform.Tag;
            tab.Name = myform.Text;
            tab.Dock = DockStyle.Left;
            this.panel_tab.Controls.Add(tab);
            // Casting every child to FormTab assumes panel_tab holds nothing else; any other
            // control type here would throw an InvalidCastException.
            foreach (FormTab t in this.panel_tab.Controls)
            {
                if (t.Name == myform.Text)
                {
                    t.BackImg("selected");
                }
                else
                {
                    t.BackImg("unselect");
                }
            }
            tab.ControlClick += new EventHandler(this.formtab_ControlClick);
            // The page panel gets the same Name and Tag as its header, so select_tab and
            // Close_button_Click can find it by name.
            Panel panel = new Panel();
            panel.Tag = tab.Tag;
            panel.Controls.Add(myform);
            myform.FormBorderStyle = FormBorderStyle.None;
            myform.Dock = DockStyle.Fill;
            this.panel_main.Controls.Add(panel);
            panel.Dock = DockStyle.Fill;
            panel.Name = myform.Text;
            // Hides every other page; the new page keeps its default visibility.
            foreach (Control control in this.panel_main.Controls)
            {
                if (control.Name != myform.Text)
                {
                    control.Visible = false;
                }
            }
            myform.Show();
            // Mode "add" lets the overflow pass move any header that does not fit, including the
            // newly current one.
            this.fix_tab_len_min("add");
        }

        /// <summary>
        /// Relies on share.Control_share.ThisClickFormTab already naming the clicked header when
        /// ControlClick fires.
        /// </summary>
        private void formtab_ControlClick(object sender, EventArgs e)
        {
            this.select_tab(share.Control_share.ThisClickFormTab);
        }

        /// <summary>
        /// Walks headers from the last index to the first and sums their widths; once the total
        /// passes the strip width, each further header goes to the menu. For example, with a strip
        /// of 380 and four 100-wide headers, the totals run 100, 200, 300, 400, so only index 0
        /// moves.
        /// </summary>
        private void fix_tab_len_min(string mode)
        {
            int total_width = 0;
            for (int i = this.panel_tab.Controls.Count - 1; i >= 0; i--)
            {
                total_width += this.panel_tab.Controls[i].Size.Width;
                string key = "";
                if (total_width > this.panel_tab.Size.Width)
                {
                    if (mode == "add")
                    {
                        key = this.panel_tab.Controls[i].Name;
                    }
                    else if (this.panel_tab.Controls[i].Name == share.Control_share.ThisClickFormTab)
                    {
                        // Outside "add" mode, the current tab is kept visible by moving the header
                        // counted just before it, its left neighbour, instead; removing that one
                        // leaves the current at index i. A current header that is the first
                        // counted stays where it is.
                        if (i + 1 == this.panel_tab.Controls.Count)
                        {
                            continue;
                        }
                        key = this.panel_tab.Controls[i + 1].Name;
                    }
                    else
                    {
                        key = this.panel_tab.Controls[i].Name;
                    }
                    // RemoveByKey matches on Name, so header names must be unique; the menu item
                    // reuses the same key.
                    Control header = this.panel_tab.Controls[key];
                    this.panel_tab.Controls.RemoveByKey(key);
                    header.Dispose();
                    ToolStripMenuItem item = new ToolStripMenuItem();
                    item.Text = key;
                    item.Name = key;
                    item.Click += new EventHandler(this.MyMenu_Click);
                    this.MenuStrip.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// First sums the widths of the headers already shown, then tries the menu items from last
        /// to first, adding each one as a header while the running total stays strictly below the
        /// strip width. For example, with a strip of 500, headers totalling 300 and items 100 wide,
        /// one item is added at 400; the next reaches 500 and stays in the menu.
        /// </summary>
        private void fix_tab_len_max()
        {
            int total_width = 0;
            for (int i = this.panel_tab.Controls.Count - 1; i >= 0; i--)
            {
                total_width += this.panel_tab.Controls[i].Size.Width;
            }
            for (int j = this.MenuStrip.Items.Count - 1; j >= 0; j--)
            {
                FormTab tab = new FormTab();
                tab.Name = this.MenuStrip.Items[j].Name;
                tab.FormTitle = tab.Name;
                total_width += tab.Size.Width;
                if (total_width < this.panel_tab.Size.Width)
                {
                    tab.Dock = DockStyle.Left;
                    tab.ControlClick += new EventHandler(this.formtab_ControlClick);
                    this.panel_tab.Controls.Add(tab);
                    // Index 0 puts the header at the front of the z-order, which decides where it
                    // docks among the left-docked headers.
                    this.panel_tab.Controls.SetChildIndex(tab, 0);
                    this.MenuStrip.Items.RemoveAt(j);
                }
            }
        }

        /// <summary>
        /// ToolStripItem.ToString returns the item's Text, which is the tab key. The header is
        /// rebuilt, the item removed and the tab selected, and then the non-"add" overflow pass
        /// makes room without evicting the tab just restored.
        /// </summary>
        private void MyMenu_Click(object sender, EventArgs e)
        {
            FormTab t = new FormTab();
            t.FormTitle = sender.ToString();
            share.Control_share.ThisClickFormTab = sender.ToString();
            t.Name = sender.ToString();
            t.Dock = DockStyle.Left;
            t.ControlClick += new EventHandler(this.formtab_ControlClick);
            this.panel_tab.Controls.Add(t);
            this.MenuStrip.Items.RemoveByKey(sender.ToString());
            this.select_tab(t);
            this.fix_tab_len_min("");
        }

        /// <summary>
        /// Restyles every header, shows only the page with the matching name, and stores that name
        /// as current for later clicks and for Close_button_Click.
        /// </summary>
        private void select_tab(string tab_name)
        {
            foreach (FormTab t in this.panel_tab.Controls)
            {
                if (t.Name == tab_name)
                {
                    t.BackImg("selected");
                }
                else
                {
                    t.BackImg("unselect");
                }
            }
            foreach (Control control in this.panel_main.Controls)
            {
                if (control.Name != tab_name)
                {
                    control.Visible = false;
                }
                else
                {
                    control.Visible = true;
                }
            }
            share.Control_share.ThisClickFormTab = tab_name;
        }

        /// <summary>
        /// Same as the string overload, keyed by the header's Name.
        /// </summary>
        private void select_tab(FormTab formtab)
        {
            foreach (FormTab t in this.panel_tab.Controls)
            {
                if (t.Name == formtab.Name)
                {
                    t.BackImg("selected");
                }
                else
                {
                    t.BackImg("unselect");
                }
            }
            foreach (Control control in this.panel_main.Controls)
            {
                if (control.Name != formtab.Name)
                {
                    control.Visible = false;
                }
                else
                {
                    control.Visible = true;
                }
            }
            share.Control_share.ThisClickFormTab = formtab.Name;
        }

        /// <summary>
        /// Closes the forms in each page panel and removes the panels; headers in panel_tab and
        /// items in the menu are left as they are.
        /// </summary>
        public void CloseAllForm()
        {
            // Walks a copy, since removing a page from the live collection would skip the next one.
            foreach (Control control in new System.Collections.ArrayList(this.panel_main.Controls))
            {
                foreach (Form form in control.Controls)
                {
                    form.Close();
                }
                this.panel_main.Controls.Remove(control);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a top strip, panel1, 21 high, holding panel_tab as fill and panel_ctrl docked
        /// right with the more and close buttons. Below it, panel2 fills the rest and holds
        /// panel_main, where the pages go.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MenuStrip = new ContextMenuStrip(this.components);
            this.panel2 = new Panel();
            this.panel_main = new Panel();
            this.panel1 = new Panel();
            this.panel_tab = new Panel();
            this.Close_button = new PictureBox();
            this.more_button = new PictureBox();
            this.panel_ctrl = new Panel();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.Close_button).BeginInit();
            ((ISupportInitialize)this.more_button).BeginInit();
            this.panel_ctrl.SuspendLayout();
            base.SuspendLayout();
            this.MenuStrip.Name = "MenuStrip";
            this.MenuStrip.Size = new Size(61, 4);
            this.panel2.BackgroundImage = global::tools.Properties.Resources._506EAA;
            this.panel2.Controls.Add(this.panel_main);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 21);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(1, 0, 1, 1);
            this.panel2.Size = new Size(423, 344);
            this.panel2.TabIndex = 1;
            this.panel_main.BackColor = Color.White;
            this.panel_main.Dock = DockStyle.Fill;
            this.panel_main.Location = new Point(1, 0);
            this.panel_main.Name = "panel_main";
            this.panel_main.Size = new Size(421, 343);
            this.panel_main.TabIndex = 0;
            this.panel1.BackColor = Color.White;
            this.panel1.BackgroundImage = global::tools.Properties.Resources.FormTabTitle_bg1;
            this.panel1.Controls.Add(this.panel_tab);
            this.panel1.Controls.Add(this.panel_ctrl);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(423, 21);
            this.panel1.TabIndex = 0;
            this.panel_tab.BackgroundImage = global::tools.Properties.Resources.FormTabTitle_bg1;
            this.panel_tab.Dock = DockStyle.Fill;
            this.panel_tab.Location = new Point(0, 0);
            this.panel_tab.Name = "panel_tab";
            this.panel_tab.Size = new Size(380, 21);
            this.panel_tab.TabIndex = 1;
            this.Close_button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Close_button.BackColor = Color.Transparent;
            this.Close_button.Image = global::tools.Properties.Resources.close_panel1;
            this.Close_button.Location = new Point(30, 6);
            this.Close_button.Name = "Close_button";
            this.Close_button.Size = new Size(10, 9);
            this.Close_button.SizeMode = PictureBoxSizeMode.CenterImage;
            this.Close_button.TabIndex = 1;
            this.Close_button.TabStop = false;
            this.Close_button.Click += new EventHandler(this.Close_button_Click);
            this.more_button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.more_button.ContextMenuStrip = this.MenuStrip;
            this.more_button.Image = global::tools.Properties.Resources.more1;
            this.more_button.Location = new Point(13, 6);
            this.more_button.Name = "more_button";
            this.more_button.Size = new Size(8, 8);
            this.more_button.TabIndex = 2;
            this.more_button.TabStop = false;
            this.panel_ctrl.BackColor = Color.Transparent;
            this.panel_ctrl.ContextMenuStrip = this.MenuStrip;
            this.panel_ctrl.Controls.Add(this.more_button);
            this.panel_ctrl.Controls.Add(this.Close_button);
            this.panel_ctrl.Dock = DockStyle.Right;
            this.panel_ctrl.Location = new Point(380, 0);
            this.panel_ctrl.Name = "panel_ctrl";
            this.panel_ctrl.Size = new Size(43, 21);
            this.panel_ctrl.TabIndex = 0;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            base.Controls.Add(this.panel2);
            base.Controls.Add(this.panel1);
            base.Name = "FormTabContorl";
            base.Size = new Size(423, 365);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)this.Close_button).EndInit();
            ((ISupportInitialize)this.more_button).EndInit();
            this.panel_ctrl.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Closes the current tab: finds its header, chooses a neighbour to select next, removes
        /// the header, closes the forms in the matching page and removes that page, then selects
        /// the neighbour and refills the strip from the menu.
        /// </summary>
        private void Close_button_Click(object sender, EventArgs e)
        {
            string next_tab = "";
            foreach (FormTab tab in this.panel_tab.Controls)
            {
                if (tab.Name == share.Control_share.ThisClickFormTab)
                {
                    // A header with no neighbour in either direction is the only tab, so the
                    // method returns and leaves it open.
                    if ((this.panel_tab.GetNextControl(tab, true) == null) && (this.panel_tab.GetNextControl(tab, false) == null))
                    {
                        return;
                    }
                    // GetNextControl follows tab order: the forward neighbour is chosen whenever
                    // one exists, and the previous one is used only when the closed tab is the
                    // last.
                    if ((this.panel_tab.GetNextControl(tab, true) != null) && (this.panel_tab.GetNextControl(tab, false) == null))
                    {
                        next_tab = this.panel_tab.GetNextControl(tab, true).Name;
                    }
                    if ((this.panel_tab.GetNextControl(tab, true) == null) && (this.panel_tab.GetNextControl(tab, false) != null))
                    {
                        next_tab = this.panel_tab.GetNextControl(tab, false).Name;
                    }
                    if ((this.panel_tab.GetNextControl(tab, true) != null) && (this.panel_tab.GetNextControl(tab, false) != null))
                    {
                        next_tab = this.panel_tab.GetNextControl(tab, true).Name;
                    }
                    this.panel_tab.Controls.Remove(tab);
                    tab.Dispose();
                }
            }
            foreach (Control control in this.panel_main.Controls)
            {
                if (control.Name == share.Control_share.ThisClickFormTab)
                {
                    foreach (Form form in control.Controls)
                    {
                        form.Close();
                    }
                    this.panel_main.Controls.Remove(control);
                    control.Dispose();
                }
            }
            // If no header matched the current name, next_tab stays empty, so every page is hidden
            // and the current name is set to empty.
            this.select_tab(next_tab);
            this.fix_tab_len_max();
        }
    }
}
