/*
 * Updates Windows Forms controls from worker threads and loads forms or methods from assemblies at
 * run time. Each control method checks InvokeRequired. Off the UI thread it queues a delegate to
 * itself with BeginInvoke and returns at once. The queued call then runs on the UI thread, where
 * InvokeRequired is false, and sets the property. The reflection helpers load an assembly from a
 * path and create the named type. They show any failure in a message box rather than throwing it,
 * so callers always get control back.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Reflection;

namespace tools.form
{
    public class DelegeteSub
    {
        public delegate void OutDelegate(Label label, string str);//御用委托

        //输出内容到Label
        public void outext(Label label, string text)
        {
            if (label.InvokeRequired)
            {
                OutDelegate d = new OutDelegate(outext);
                // BeginInvoke does not wait for the update, so the worker thread continues before
                // the label changes. Any exception from the queued call is raised on the UI
                // thread, not here.
                label.BeginInvoke(d, new object[2] { label, text });
            }
            else
            {
                label.Text = text;
            }
        }

        public delegate void webBrowserDelegate(WebBrowser wb, string str);

        //修改wb内容.Wb.docstr
        public void Change_WebBrowser_DocumentText(WebBrowser wb, string str)
        {
            //线程通知
            if (wb.InvokeRequired)
            {
                webBrowserDelegate d = new webBrowserDelegate(Change_WebBrowser_DocumentText);
                wb.BeginInvoke(d, new object[] { wb, str });
            }
            else
            {
                wb.DocumentText = str;
            }
        }

        //改变按钮状态
        public delegate void ButtonState(Button button, string State);

        public void Button_state(Button button, String state)
        {
            if (button.InvokeRequired)
            {
                ButtonState d = new ButtonState(Button_state);
                button.BeginInvoke(d, new object[] { button, state });
            }
            else
            {
                // Only the exact lowercase string "true" enables the button. "True", "1", null or
                // any other value disables it.
                if (state == "true")
                {
                    button.Enabled = true;
                }
                else
                {
                    button.Enabled = false;
                }
            }

        }
        #region LISTVIEW
        public delegate void delegateListViewItemTextChange(ListView listView, int ItemIndex, int ColumnIndex, string Value);//定义委托

        public delegate void delegateListViewItemAdd(ListView listView, string SubValue, int imgindex);//定义委托

        public delegate void delegateListViewImgChange(ListView listView, int ItemIndex, int ImgIndex);//定义委托
        //添加listview 项
        public void ListViewItemAdd(ListView listView, string SubValue, int imgindex)
        {
            if (listView.InvokeRequired)
            {
                delegateListViewItemAdd d = new delegateListViewItemAdd(ListViewItemAdd);
                listView.BeginInvoke(d, new object[] { listView, SubValue, imgindex });
            }
            else
            {

                // The first '|' segment becomes the item text and the rest become subitems. For
                // example "a|b|c" gives text "a" and subitems "b" and "c". imgindex selects the
                // image from the ListView's image list.
                string[] subv = SubValue.Split('|');//子项分割
                // BeginUpdate and EndUpdate suspend repainting while the item is added, which
                // avoids flicker.
                listView.BeginUpdate();
                ListViewItem general = new ListViewItem(subv, imgindex);
                listView.Items.AddRange(new ListViewItem[] { general });
                listView.EndUpdate();
            }
        }
        //修改listview 子内容
        public void ListViewItemTextChange(ListView listView, int ItemIndex, int ColumnIndex, string Value)
        {
            if (listView.InvokeRequired)
            {
                delegateListViewItemTextChange d = new delegateListViewItemTextChange(ListViewItemTextChange);
                listView.BeginInvoke(d, new object[] { listView, ItemIndex, ColumnIndex, Value });
            }
            else
            {
                // An ItemIndex or ColumnIndex outside the existing items or subitems throws
                // ArgumentOutOfRangeException. Because the call was queued, it throws on the UI
                // thread rather than in the worker.
                listView.Items[ItemIndex].SubItems[ColumnIndex].Text = Value;
            }
        }

        //修改listview 图标
        public void ListViewImgChange(ListView listView, int ItemIndex, int ImgIndex)
        {
            if (listView.InvokeRequired)
            {
                delegateListViewImgChange d = new delegateListViewImgChange(ListViewImgChange);
                listView.BeginInvoke(d, new object[] { listView, ItemIndex, ImgIndex });
            }
            else
            {
                listView.Items[ItemIndex].ImageIndex = ImgIndex;
            }
        }
        #endregion
        //判断文件是否存在返回布尔
        public bool isExist_File(string filename)
        {
            // Exists is false for a missing file and also for a path that names a directory.
            FileInfo info = new FileInfo(filename);
            return info.Exists;
        }

        //加载DLL返回要显示的FORM
        public Form LoadDllForm(string dll_path, string Class_name, object[] args)
        {
            // A blank Form is the fallback, so callers receive a non-null form even when loading
            // fails. The error is only shown in a message box.
            Form myform = new Form();
            try
            {
                //动态运行dll中的代码
                
                Assembly assembly = System.Reflection.Assembly.LoadFrom(dll_path);
                // GetType returns null when the name is not found. CreateInstance then throws, the
                // catch shows the message, and the blank form is returned. args must match a
                // public constructor of that type.
                Type type = assembly.GetType(Class_name);//如果是命名空间类要类名前加上命名空间
                Object obj = Activator.CreateInstance(type, args);
                // A type that is not a Form fails this cast with InvalidCastException, which is
                // handled by the same catch.
                myform = (Form)obj;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return myform;
        }

        //用dll加载相应form里的相应函数
        public void LoadDllFunction(string dll_path, string Class_name, object[] args, string Sub_name, object[] pram)
        {
            try
            {
                Assembly assembly = System.Reflection.Assembly.LoadFrom(dll_path);
                Type type = assembly.GetType(Class_name);
                // A fresh instance is created on every call, so the method runs on that new object
                // and not on any form already open. The method's return value is discarded.
                Object obj = Activator.CreateInstance(type, args);

                // GetMethod finds public methods only and returns null when none matches, which
                // makes Invoke throw into the catch. Overloads sharing the name throw
                // AmbiguousMatchException.
                MethodInfo methodinfo = type.GetMethod(Sub_name);
                methodinfo.Invoke(obj, pram);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
