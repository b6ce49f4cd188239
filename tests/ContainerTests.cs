/*
 * Tests for the custom container controls: buttons, a framed window, two tab hosts, a titled
 * panel, a column-list editor and a keyword-colouring text box. Each test builds its control and
 * sets properties before hosting it. It then drives the inner parts, which it finds by name, and
 * asserts on the events that were raised or the state that changed.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using tools.Controls;
using Xunit;

public class ContainerTests
{
    /// <summary>
    /// Only the caption is set, because several controls under test name their tabs and pages after
    /// a form's Text.
    /// </summary>
    static Form Titled(string text)
    {
        Form f = new Form();
        f.Text = text;
        return f;
    }

    /// <summary>
    /// Checks that clicks on inner parts of MyButton, ImgButton and MyQQButtonContorl reach their
    /// own public events or images.
    /// </summary>
    [Fact]
    public void ButtonsRaiseTheirClickFromEveryPart()
    {
        MyButton button = new MyButton();
        button.MyButtonText = "确定";
        int clicks = 0, downs = 0;
        button.MyButtonClick += (s, e) => clicks++;
        button.MyButtonDown += (s, e) => downs++;
        ImgButton img = new ImgButton();
        Image normal = new Bitmap(4, 4), enter = new Bitmap(4, 4);
        img.ImgButtonDefaultImg = normal;
        img.ImgButtonMouseEnter = enter;
        int imgClicks = 0;
        img.ImgButtonClick += (s, e) => imgClicks++;
        MyQQButtonContorl qq = new MyQQButtonContorl();
        qq.MyButtonText = "好友";
        using (Form form = Ui.Host(button))
        {
            form.Controls.Add(img);
            form.Controls.Add(qq);
            // The label and the left panel each add to MyButtonClick, and a mouse-down on the
            // middle panel adds to MyButtonDown, so the counts are 2 and 1.
            Ui.Raise(Ui.Find<Label>(button, "ButtonText"), "OnClick", EventArgs.Empty);
            Ui.Raise(Ui.Find<Panel>(button, "panel_left"), "OnClick", EventArgs.Empty);
            Ui.Raise(Ui.Find<Panel>(button, "panel_mid"), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.Equal(2, clicks);
            Assert.Equal(1, downs);

            // Entering switches to the hover image, and a mouse-down returns the default image
            // rather than keeping the hover one.
            Ui.Raise(img, "OnMouseEnter", EventArgs.Empty);
            Assert.Same(enter, img.BackgroundImage);
            Ui.Raise(img, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.Same(normal, img.BackgroundImage);
            Ui.Raise(img, "OnClick", EventArgs.Empty);
            Assert.Equal(1, imgClicks);

            // The QQ-style wrapper holds an inner MyQQButton whose text must survive an enter and
            // leave pair.
            MyQQButton inner = Ui.Find<MyQQButton>(qq, "myQQButton");
            Ui.Raise(inner, "OnMouseEnter", EventArgs.Empty);
            Ui.Raise(inner, "OnMouseLeave", EventArgs.Empty);
            Assert.Equal("好友", inner.MyButtonText);
        }
    }

    [Fact]
    public void MyFormHostsAFormUnderItsTitleAndRaisesItsButtons()
    {
        MyForm frame = new MyForm();
        string raised = "";
        frame.MinButtonClick += (s, e) => raised += "min ";
        frame.MaxButtonClick += (s, e) => raised += "max ";
        frame.CloseButtonClick += (s, e) => raised += "close";
        using (Form host = Ui.Host(frame))
        {
            Form child = Titled("子窗口");
            child.Size = new Size(200, 150);
            // AddForm takes both the host and the child. The frame's title comes from the child's
            // Text, and the child is parented to panel_main.
            frame.AddForm(host, child);
            Assert.Equal("子窗口", frame.MyFormText);
            Assert.Same(Ui.Find<Panel>(frame, "panel_main"), child.Parent);
            // The child is 200 by 150, so the frame's minimum size keeps the width and adds 31 to
            // the height: 150 + 31 = 181.
            Assert.Equal(new Size(200, 181), frame.MinimumSize);
            // The string order "min max close" shows that each caption panel raises only its own
            // event.
            foreach (string name in new[] { "panel_min", "panel_max", "panel_close" })
                Ui.Raise(Ui.Find<Panel>(frame, name), "OnClick", EventArgs.Empty);
            Assert.Equal("min max close", raised);
        }
    }

    [Fact]
    public void TabControlAddsOnePagePerTitleAndClosesAllButTheFirst()
    {
        tools.Controls.TabControl tabs = new tools.Controls.TabControl();
        using (Form host = Ui.Host(tabs))
        {
            System.Windows.Forms.TabControl inner = Ui.Find<System.Windows.Forms.TabControl>(tabs, "MytabControl");
            // The third call repeats "登录", so only two pages exist afterwards: a title already
            // present is not added twice, and the first page stays selected.
            tabs.FormAddTabPage(host, Titled("登录"));
            tabs.FormAddTabPage(host, Titled("查询"));
            tabs.FormAddTabPage(host, Titled("登录"));
            Assert.Equal(new[] { "登录", "查询" }, inner.TabPages.Cast<TabPage>().Select(p => p.Text));
            Assert.Equal(0, inner.SelectedIndex);

            PictureBox close = Ui.Find<PictureBox>(tabs, "tab_close");
            // With the first page selected, close removes nothing. After selecting index 1 it
            // removes that page, leaving only "登录", and the close picture is hidden.
            Ui.Raise(close, "OnClick", EventArgs.Empty);
            Assert.Equal(2, inner.TabCount);
            inner.SelectedIndex = 1;
            Ui.Raise(close, "OnClick", EventArgs.Empty);
            Assert.Equal("登录", Assert.Single(inner.TabPages.Cast<TabPage>()).Text);
            Assert.False(close.Visible);
        }
    }

    /// <summary>
    /// Checks that FormTabContorl shows the newest form, switches pages on header clicks, moves
    /// titles that don't fit into the more_button menu, and closes one form or all of them.
    /// </summary>
    [Fact]
    public void FormTabContorlSelectsOverflowsAndClosesTabs()
    {
        FormTabContorl tabs = new FormTabContorl();
        FormTab probe = new FormTab();
        probe.FormTitle = "第一个窗口";
        using (Form host = Ui.Host(tabs))
        {
            Panel strip = Ui.Find<Panel>(tabs, "panel_tab");
            //标题栏宽两个半标题：前两个标题放得下，八个放不下（与字体无关）
            tabs.Width += probe.Width * 5 / 2 - strip.Width;
            Panel pages = Ui.Find<Panel>(tabs, "panel_main");
            ContextMenuStrip menu = (ContextMenuStrip)Ui.Find<PictureBox>(tabs, "more_button").ContextMenuStrip;
            Form first = Titled("第一个窗口");
            tabs.FormAddTabPage(host, first);
            tabs.FormAddTabPage(host, Titled("第二个窗口"));
            // Adding a second form hides the first form's page.
            Assert.False(pages.Controls["第一个窗口"].Visible);

            Panel header = Ui.Find<Panel>(strip.Controls["第一个窗口"], "panel_backimg");
            Ui.Raise(header, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
            Assert.True(pages.Controls["第一个窗口"].Visible);
            Assert.False(pages.Controls["第二个窗口"].Visible);

            // Eight titles don't fit the strip. Strip titles plus menu items must still total 8,
            // and the titles left on the strip must fit its width.
            for (int i = 3; i <= 8; i++)
                tabs.FormAddTabPage(host, Titled("第" + i + "个窗口"));
            Assert.NotEmpty(menu.Items);
            Assert.Equal(8, strip.Controls.Count + menu.Items.Count);
            Assert.True(strip.Controls.Cast<Control>().Sum(c => c.Width) <= strip.Width);

            //再打开已挤进菜单的窗口：标题回到标题栏，不再多出一页
            string hidden = menu.Items[0].Name;
            // Reopening a title from the menu makes no ninth page; it brings the title back onto
            // the strip and shows its page.
            tabs.FormAddTabPage(host, Titled(hidden));
            Assert.Equal(8, pages.Controls.Count);
            Assert.Equal(8, strip.Controls.Count + menu.Items.Count);
            Assert.True(pages.Controls[hidden].Visible);
            Assert.NotNull(strip.Controls[hidden]);

            //当前标题排在最后（下标 0）时标题栏变窄：挤出它前面的标题，当前标题留下
            string kept = strip.Controls[0].Name;
            Ui.Raise(Ui.Find<Panel>(strip.Controls[0], "panel_backimg"), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
            int wide = tabs.Width;
            // Makes the strip one pixel narrower than the titles on it, so at least one title has
            // to leave.
            tabs.Width += strip.Controls.Cast<Control>().Sum(c => c.Width) - 1 - strip.Width;
            Assert.Equal(kept, Assert.Single(strip.Controls.Cast<Control>()).Name);
            Assert.True(pages.Controls[kept].Visible);
            Assert.Equal(7, menu.Items.Count);
            // Widening again lets more than one title back onto the strip.
            tabs.Width = wide;
            Assert.True(strip.Controls.Count > 1);

            string current = strip.Controls[0].Name;
            Ui.Raise(Ui.Find<Panel>(strip.Controls[0], "panel_backimg"), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
            // Closing the selected form removes both its page and its strip title.
            Ui.Raise(Ui.Find<PictureBox>(tabs, "Close_button"), "OnClick", EventArgs.Empty);
            Assert.Null(pages.Controls[current]);
            Assert.Null(strip.Controls[current]);

            // CloseAllForm empties the page panel and disposes the forms, including the first one
            // added.
            tabs.CloseAllForm();
            Assert.Empty(pages.Controls);
            Assert.True(first.IsDisposed);
        }
    }

    [Fact]
    public void TitlePanelMovesItsChildrenIntoTheBodyAndRaisesClosePanel()
    {
        // A child added to TitlePanel before hosting ends up inside a TitlePanel_main, which
        // itself sits in the panel.
        TitlePanel panel = new TitlePanel();
        panel.PanelTitle = "标题";
        int closed = 0;
        panel.ClosePanel += (s, e) => closed++;
        Button child = new Button();
        panel.Controls.Add(child);
        using (Form host = Ui.Host(panel))
        {
            Assert.IsType<TitlePanel_main>(child.Parent);
            Assert.Same(panel, child.Parent.Parent);
            Ui.Raise(Ui.Find<PictureBox>(panel, "Close_button"), "OnClick", EventArgs.Empty);
            Assert.Equal(1, closed);
        }
    }

    [Fact]
    public void MyDateEditerTakesItsColumnsFromASlashList()
    {
        MyDateEditer editer = new MyDateEditer();
        // Splitting on '/' gives parts 0 to 4, with empty parts at 0 and 2. The expected names
        // Column1, Column3 and Column4 match the indices of the non-empty parts. The getter
        // returns only those parts, each after a slash.
        editer.Column = "/编号//姓名/年龄";
        using (Form host = Ui.Host(editer))
        {
            ListView list = Ui.Find<ListView>(editer, "listView");
            Assert.Equal(new[] { "Column1", "Column3", "Column4" }, list.Columns.Cast<ColumnHeader>().Select(c => c.Name));
            Assert.Equal("/编号/姓名/年龄", editer.Column);
        }
    }

    [Fact]
    public void MyRichTextBoxColoursEveryKeyword()
    {
        MyRichTextBox box = new MyRichTextBox();
        box.KeyStr = new[] { "select", "from" };
        box.KeyColor = Color.Blue;
        using (Form host = Ui.Host(box))
        {
            // In "select a from t; select b", "select" starts at 0 and 17 and "from" at 9.
            // getbunch("select") must therefore count 2, and the first four characters at each
            // start must be blue.
            box.Text = "select a from t; select b";
            box.LoginKeyBunch();
            Assert.Equal(2, box.getbunch("select"));
            foreach (int start in new[] { 0, 9, 17 })
            {
                box.Select(start, 4);
                Assert.Equal(Color.Blue.ToArgb(), box.SelectionColor.ToArgb());
            }
            // Position 7 is the "a" between the keywords, which must stay black.
            box.Select(7, 1);
            Assert.Equal(Color.Black.ToArgb(), box.SelectionColor.ToArgb());
        }
    }
}
