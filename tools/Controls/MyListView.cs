/*
 * Extends ListView with column setup from a "name|width" string, row filling from a DataTable, and
 * read/write helpers that can be called from any thread. Each helper checks InvokeRequired and,
 * when off the UI thread, calls itself again through a matching delegate on the control's thread.
 * Reads use Invoke and wait for the result, while most writes use BeginInvoke and return before
 * the change is made. Items are reached by index or by the Tag string given when they were added,
 * and the selection helpers act on check marks when CheckBoxes is on and on selection otherwise.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;

namespace tools.Controls
{
    public class MyListView:ListView
    {
        /// <summary>
        /// Signature used by remove to call itself again on the UI thread.
        /// </summary>
        delegate void Delegateremoveat(int index);

        [Description("设置列格式为 列名|宽度/列名|宽度")]
        public string ColumnItem
        {
            set
            {
                // Clearing first makes each assignment replace the whole column set rather than
                // append to it.
                this.Columns.Clear();
                string[] Columnitems = value.Split('/');
                for (int i = 0; i < Columnitems.Length; i++)
                {
                    // Empty segments from a leading, trailing or doubled '/' are skipped, but i
                    // still counts them, so "A|50//B|70" names the headers Column0 and Column2.
                    if (Columnitems[i] != "")
                    {

                        // Every non-empty segment must contain '|', otherwise reading
                        // nameAndWidth[1] throws IndexOutOfRangeException.
                        string[] nameAndWidth = Columnitems[i].Split('|');
                        ColumnHeader columnHeader = new ColumnHeader();
                        columnHeader.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
                        columnHeader.Name = "Column" + i;
                        columnHeader.Text = nameAndWidth[0];
                        // An empty width falls back to 60, so "Name|100/Age|" gives "Name" at
                        // width 100 and "Age" at width 60; a non-numeric width makes int.Parse
                        // throw.
                        if (nameAndWidth[1] == "")
                            nameAndWidth[1] = "60";
                        columnHeader.Width = int.Parse(nameAndWidth[1]);
                        columnHeader.TextAlign = HorizontalAlignment.Center;
                        this.Columns.Add(columnHeader);
                    }
                }
            }
        }

        public DataTable DataSource
        {
            set
            {
                // Each new row is then reached as Items[i], which only matches row i because the
                // list starts empty here.
                Items.Clear();
                for (int i = 0; i < value.Rows.Count; i++)
                {
                    // Column 0 becomes the item text and the other columns become subitems in
                    // order; DBNull cells turn into empty strings, and the column headers are left
                    // unchanged.
                    Items.Add( value.Rows[i][0].ToString());
                    for (int j = 1; j < value.Columns.Count; j++)
                    {
                        Items[i].SubItems.Add(value.Rows[i][j].ToString());
                    }
                }
            }
        }

        delegate string delegateReadListViewSubItem(int ItemIndex, int ColumnIndex);
        /// <summary>
        /// Invoke blocks until the UI thread has run the call, so the caller always gets the
        /// current text; column 0 is the item's own text.
        /// </summary>
        public string ReadListViewSubItem(int ItemIndex, int ColumnIndex)
        {
            if (this.InvokeRequired)
            {
                delegateReadListViewSubItem DRLVS = new delegateReadListViewSubItem(ReadListViewSubItem);
                return this.Invoke(DRLVS, new object[] { ItemIndex, ColumnIndex }).ToString();
            }
            return Items[ItemIndex].SubItems[ColumnIndex].Text;
        }

        delegate string delegateReadItemTag(int ItemIndex);
        /// <summary>
        /// The item must have a non-null Tag, as set by ListViewItemAdd or ListViewItemInsert, or
        /// ToString throws.
        /// </summary>
        public string ReadItemTag(int ItemIndex)
        {
            if (this.InvokeRequired)
            {
                delegateReadItemTag DRLVS = new delegateReadItemTag(ReadItemTag);
                return this.Invoke(DRLVS, new object[] { ItemIndex }).ToString();
            }
            return Items[ItemIndex].Tag.ToString();
        }

        delegate int delegateReadItemImgIndex(int ItemIndex);
        public int ReadItemImgIndex(int ItemIndex)
        {
            if (this.InvokeRequired)
            {
                delegateReadItemImgIndex DRLVS = new delegateReadItemImgIndex(ReadItemImgIndex);
                // Invoke returns the int boxed as an object, so it is turned back into an int
                // through its string form; an item with no image gives -1.
                return int.Parse(this.Invoke(DRLVS, new object[] { ItemIndex }).ToString());
            }
            return Items[ItemIndex].ImageIndex;
        }

        /// <summary>
        /// SubValue "a|b|c" adds an item with text "a", subitems "b" and "c", image imgindex and
        /// Tag ItemsTag; an empty SubValue adds nothing.
        /// </summary>
        public void ListViewItemAdd(string ItemsTag, string SubValue, int imgindex)
        {
            if (this.InvokeRequired)
            {
                delegateListViewItemAdd DLTT = new delegateListViewItemAdd(ListViewItemAdd);
                // BeginInvoke queues the call, so the caller returns before the item exists.
                this.BeginInvoke(DLTT, new object[] {ItemsTag, SubValue, imgindex });
            }
            else
            {
                if (SubValue != "")
                {
                    string[] item = SubValue.Split('|');
                    ListViewItem ListViewItemTemp = new ListViewItem(item, imgindex);
                    ListViewItemTemp.Tag = ItemsTag;
                    this.Items.AddRange(new ListViewItem[] { ListViewItemTemp });
                }
            }

        }

        //列表弹入控件
        public delegate void delegateListViewItemAdd(string ItemsTag, string SubValue, int imgindex);
        public delegate void delegateListViewItemInsert(int index, string ItemsTag, string SubValue, int imgindex);
        /// <summary>
        /// Same SubValue format as ListViewItemAdd; index must be between 0 and Items.Count when
        /// the queued call runs.
        /// </summary>
        public void ListViewItemInsert(int index, string ItemsTag, string SubValue, int imgindex)
        {
            if (this.InvokeRequired)
            {
                delegateListViewItemInsert DLTT = new delegateListViewItemInsert(ListViewItemInsert);
                this.BeginInvoke(DLTT, new object[] { index, ItemsTag, SubValue, imgindex });
            }
            else
            {
                if (SubValue != "")
                {
                    string[] item = SubValue.Split('|');
                    ListViewItem ListViewItemTemp = new ListViewItem(item, imgindex);
                    ListViewItemTemp.Tag = ItemsTag;
                    this.Items.Insert(index, ListViewItemTemp);
                }
            }
        }

        delegate void delegateListViewItemTextChange(int ItemIndex, int ColumnIndex, string Value);
        public void ListViewItemTextChange(int ItemIndex, int ColumnIndex, string Value)
        {
            if (this.InvokeRequired)
            {
                delegateListViewItemTextChange DLTT = new delegateListViewItemTextChange(ListViewItemTextChange);
                this.BeginInvoke(DLTT, new object[] { ItemIndex, ColumnIndex, Value });
            }
            else
            {
                // ColumnIndex 0 changes the item's main text; higher indexes must already exist as
                // subitems.
                Items[ItemIndex].SubItems[ColumnIndex].Text = Value;
            }
        }

        delegate void delegateListViewItemTextChangeofTag(string tag,int ColumnIndex,string Value);
        public void ListViewItemTextChangeofTag(string tag, int ColumnIndex, string Value)
        {
            if (this.InvokeRequired)
            {
                delegateListViewItemTextChangeofTag DLTT = new delegateListViewItemTextChangeofTag(ListViewItemTextChangeofTag);
                this.BeginInvoke(DLTT, new object[] { tag, ColumnIndex, Value });
            }
            else
            {
                // The linear search stops at the first item whose Tag string equals tag, so with
                // duplicate tags only the first is updated, and items with a null Tag are skipped.
                int whichdo = -1;
                for (int i = 0; i < Items.Count; i++)
                {
                    if (Items[i].Tag != null && Items[i].Tag.ToString() == tag)
                    {
                        whichdo = i;
                        break;
                    }
                }
                // If no item matches, the call does nothing.
                if (whichdo >= 0)
                    Items[whichdo].SubItems[ColumnIndex].Text = Value;
            }
        }

        delegate void delegateListViewImgChange(int ItemIndex, int ImgIndex);
        public void ListViewImgChange(int ItemIndex, int ImgIndex)
        {
            if (this.InvokeRequired)
            {
                delegateListViewImgChange DLTT = new delegateListViewImgChange(ListViewImgChange);
                this.BeginInvoke(DLTT, new object[] { ItemIndex, ImgIndex });
            }
            else
            {
                Items[ItemIndex].ImageIndex = ImgIndex;
            }
        }

        /// <summary>
        /// Unlike the helpers above, this and the following selection methods do no InvokeRequired
        /// check, so callers off the UI thread must marshal them themselves.
        /// </summary>
        public void SelectAllItems()
        {
            if (this.CheckBoxes == true)
            {
                foreach (ListViewItem temp in Items)
                    temp.Checked = true ;
            }
            else
            {
                // With MultiSelect off, each new selection replaces the last, leaving only the
                // final item selected.
                foreach (ListViewItem temp in Items)
                    temp.Selected = true ;
            }
        }

        /// <summary>
        /// Only items that are currently checked or selected are visited.
        /// </summary>
        public void UnSelectAllItems()
        {
            if (this.CheckBoxes == true)
            {
                foreach (ListViewItem temp in CheckedItems)
                    temp.Checked = false ;
            }
            else
            {
                foreach (ListViewItem temp in SelectedItems)
                    temp.Selected = false ;
            }
        }

        /// <summary>
        /// Flips each item's check mark, or its selection when CheckBoxes is off.
        /// </summary>
        public void DisSelectItems()
        {
            if (this.CheckBoxes == true)
            {
                foreach (ListViewItem   temp in Items)
                    if (temp.Checked == true)
                        temp.Checked = false;
                    else
                        temp.Checked=true;
            }
            else
            {
                foreach (ListViewItem   temp in Items)
                    if (temp.Selected == true)
                        temp.Selected = false;
                    else
                        temp.Selected = true;
            }
        }

        /// <summary>
        /// Removes the checked items when CheckBoxes is on, otherwise the selected ones.
        /// </summary>
        public void DelSelectItems()
        {
            if (this.CheckBoxes == true)
            {
                foreach (ListViewItem temp in CheckedItems)
                {
                    temp.Remove();
                }
            }
            else
            {
                foreach (ListViewItem temp in this.SelectedItems)
                {
                    temp.Remove();
                }
            }
        }

        public void  remove(int index)
        {
            if (this.InvokeRequired)
            {
                Delegateremoveat DLTT = new Delegateremoveat(remove);
                // Uses Invoke rather than BeginInvoke, so the caller waits until the item is gone.
                this.Invoke(DLTT, new object[] { index}); 
            }
            else
            {
                Items.RemoveAt(index);
            }
        }
          
        
    }
}
