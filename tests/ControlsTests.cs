/*
 * Tests for MyTextBox input checks, events and cross-thread text, and for MyListView columns, data
 * binding, thread-driven item edits and selection helpers.
 */
using System;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using tools.Controls;
using Xunit;

public class ControlsTests
{
    //关闭输入检查弹出的提示框
    static void CloseMessageBoxes(Form owner)
    {
        // The timer runs on the UI thread every 50 ms. Each tick closes at most one modal form
        // other than the owner, so one box is closed per tick.
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        timer.Interval = 50;
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms)
                if (f != owner && f.Modal)
                {
                    f.Close();
                    break;
                }
        };
        timer.Start();
    }

    [Theory]
    [InlineData("IsInt", "12.", "12")]
    [InlineData("IsInt", "1a2", "12")]
    [InlineData("IsLong", "1.5a", "1.5")]
    [InlineData("IsChar", "abC1", "abC")]
    [InlineData("IsPhone", "010-88x", "010-88")]
    public void MyTextBoxDropsTheCharacterThatBreaksItsInputCheck(string check, string typed, string kept)
    {
        MyTextBox box = new MyTextBox();
        // The check property is chosen by name through reflection, so each InlineData name must
        // match a public bool property.
        typeof(MyTextBox).GetProperty(check).SetValue(box, true);
        using (Form form = Ui.Host(box))
        {
            CloseMessageBoxes(form);
            // Setting the kept text first shows that it passes the check. The typed text then adds
            // one breaking character, for example "12." after "12", and the box must fall back to
            // the kept text.
            box.TextBox_Text = kept;
            Assert.Equal(kept, box.TextBox_Text);
            box.TextBox_Text = typed;
            Assert.Equal(kept, box.TextBox_Text);
        }
    }

    [Fact]
    public void MyTextBoxRaisesItsEventsAndTakesTextFromAnotherThread()
    {
        MyTextBox box = new MyTextBox();
        box.MyTextBox_label = "问题";
        box.FocusColor = Color.Gainsboro;
        box.LostFocusColor = Color.White;
        int changed = 0, mouseDown = 0;
        box.TextChangedEvent += (s, e) => changed++;
        box.TextMouseDownEvent += (s, e) => mouseDown++;
        using (Form form = Ui.Host(box))
        {
            TextBox inner = Ui.Find<TextBox>(box, "textBox");
            // The text is set from another thread. It must arrive on the control, and
            // TextChangedEvent must fire exactly once.
            new Thread(() => box.TextBox_Text = "from worker").Start();
            Assert.True(Ui.Pump(() => box.TextBox_Text == "from worker"));
            Assert.Equal(1, changed);

            // A mouse-down counts once and applies FocusColor; leaving the control restores
            // LostFocusColor.
            Ui.Raise(inner, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
            Assert.Equal(1, mouseDown);
            Assert.Equal(Color.Gainsboro, inner.BackColor);
            Ui.Raise(box, "OnMouseLeave", EventArgs.Empty);
            Assert.Equal(Color.White, inner.BackColor);
            Assert.Equal("问题", Ui.Find<Label>(box, "label").Text);
        }
    }

    [Fact]
    public void MyListViewFillsAndEditsItsItemsFromAnyThread()
    {
        MyListView list = new MyListView();
        list.View = View.Details;
        // Columns are split by '/', and each width follows a '|'. "答案|" has no width and gets 60.
        list.ColumnItem = "问题|200/答案|";
        Assert.Equal(2, list.Columns.Count);
        Assert.Equal(60, list.Columns[1].Width);
        DataTable dt = new DataTable();
        dt.Columns.Add("q");
        dt.Columns.Add("a");
        dt.Rows.Add("q1", "a1");
        list.DataSource = dt;
        using (Form form = Ui.Host(list))
        {
            string read = null;
            // Starting from q1 (bound from the table), the worker's edits trace as follows. Adding
            // and inserting give [q0, q1, q2]. Item 2's subitem becomes b2 and tag t0's becomes
            // b0, so read is "b2" + "t0". remove(1) drops q1, and the unknown tag t9 changes
            // nothing and doesn't throw.
            Thread worker = new Thread(() =>
            {
                list.ListViewItemAdd("t2", "q2|a2", -1);
                list.ListViewItemInsert(0, "t0", "q0|a0", -1);
                list.ListViewItemTextChange(2, 1, "b2");
                list.ListViewItemTextChangeofTag("t0", 1, "b0");
                read = list.ReadListViewSubItem(2, 1) + list.ReadItemTag(0);
                list.remove(1);
                list.ListViewItemTextChangeofTag("t9", 1, "x");
            });
            worker.Start();
            Assert.True(Ui.Pump(() => !worker.IsAlive));
            Assert.Equal("b2t0", read);
            Assert.Equal(new[] { "q0", "q2" }, new[] { list.Items[0].Text, list.Items[1].Text });
            Assert.Equal("b0", list.Items[0].SubItems[1].Text);
            // An unknown tag on an empty, unhosted list must not throw either.
            new MyListView().ListViewItemTextChangeofTag("t9", 0, "x");

            list.Items[0].Selected = true;
            // DisSelectItems inverts the selection, so [true, false] becomes [false, true].
            list.DisSelectItems();
            Assert.Equal(new[] { false, true }, new[] { list.Items[0].Selected, list.Items[1].Selected });
            list.SelectAllItems();
            Assert.Equal(2, list.SelectedItems.Count);
            list.UnSelectAllItems();
            Assert.Empty(list.SelectedItems);
            list.Items[1].Selected = true;
            // DelSelectItems removes the selected q2 and leaves q0.
            list.DelSelectItems();
            Assert.Equal("q0", Assert.Single(list.Items.Cast<ListViewItem>()).Text);
        }
    }
}
