/*
 * Helpers for updating controls from any thread, plus utilities for files, logs and plugins. Each
 * control method checks InvokeRequired; off the UI thread, it posts itself again through
 * BeginInvoke with a matching delegate, so the second call runs on the control's thread and takes
 * the else branch. BeginInvoke does not wait, so the caller returns before the change is applied.
 * Each log line is written on its own new thread, and a shared static lock makes the writes take
 * turns. Plugin loading creates a type from an assembly file by reflection and shows any failure
 * in a message box.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
namespace tools.form
{
    public class file
    {
        ///更改指定Label内容
        public delegate void OutDelegate(Label label, string str);//声明一个代理
        public void outext(Label label, string text)
        {
            if (label.InvokeRequired)
            {
                OutDelegate OUT = new OutDelegate(outext);
                object[] obj = { label, text };
                // The call is only queued, so an exception thrown by the assignment appears on the
                // UI thread and not in the caller.
                label.BeginInvoke(OUT, obj);
            }
            else
            {
                label.Text = text;
            }

        }
        //更改窗口标题
        private delegate void delegateFormText(Form form, string str);
        public void ChangeFormText(Form form, string str)
        {
            if (form.InvokeRequired)
            {
                delegateFormText DFT = new delegateFormText(ChangeFormText);
                object[] obj = { form, str };
                form.BeginInvoke(DFT, obj);
            }
            else
            {
                form.Text = str;
            }

        }

        ///更改 显示时间
        private delegate void delegateChangeDateTimePicker_Value(DateTimePicker pick,string value);
        public void ChangeDateTimePicker_Value(DateTimePicker pick, string value)
        {
            if (pick.InvokeRequired)
            {
                delegateChangeDateTimePicker_Value DFT = new delegateChangeDateTimePicker_Value(ChangeDateTimePicker_Value);
                object[] obj = { pick, value };
                pick.BeginInvoke(DFT, obj);
            }
            else
            {
                // The string is parsed with Convert.ToDateTime under the current culture, and an
                // unparseable value throws there.
                pick.Value = Convert.ToDateTime(value);
            }
        }


        //更改按钮状态 
        public delegate void ButtonState(Button button, String State);
        public void Button_state(Button button, String state)
        {
            if (button.InvokeRequired)
            {
                ButtonState DFT = new ButtonState(Button_state);
                object[] obj = { button, state };
                button.BeginInvoke(DFT, obj);
            }
            else
            {
                // Only the exact lowercase "true" enables the button; "True" or any other string
                // disables it.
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


        ///ListView 添加数据委托
        #region ListView添加数据委托
        public delegate void delegateListViewItemAdd(ListView listView,String SubValue, int imgindex);
        public void ListViewItemAdd(ListView listView, String SubValue, int imgindex)//LongArea|y|z|x|b||23
        {

            if (listView.InvokeRequired)
            {
                delegateListViewItemAdd DFT = new delegateListViewItemAdd(ListViewItemAdd);
                object[] obj = { listView, SubValue, imgindex };
                listView.BeginInvoke(DFT, obj);
            }
            else
            {
                // The first piece becomes the item text and the rest become subitems; for example,
                // "a|b||c" gives "a", "b", "" and "c", four columns including an empty one.
                String[] sValue = SubValue.Split('|');
                listView.BeginUpdate();
                ListViewItem item = new ListViewItem(sValue, imgindex);
                listView.Items.AddRange(new ListViewItem[] { item });
                listView.EndUpdate();
            }
        }

        #endregion 

        #region ListView 主Item 否则是子项
        public delegate void delegateListViewItemTextChange(ListView listView,int ItemIndex,int ColumnIndex,String Value);
        public void ListViewItemTextChange(ListView listView, int ItemIndex, int ColumnIndex, String Value)
        {
            if (listView.InvokeRequired)
            {
                delegateListViewItemTextChange DFT = new delegateListViewItemTextChange(ListViewItemTextChange);
                object[] obj = { listView, ItemIndex,ColumnIndex,Value };
                listView.BeginInvoke(DFT, obj);
            }
            else {
                // Subitem 0 is the item's own text, so ColumnIndex 0 changes the main text; an
                // index out of range throws.
                listView.Items[ItemIndex].SubItems[ColumnIndex].Text = Value;
            }
        }
        #endregion 

        #region ListView主项更改图片索引
        public delegate void delegateListViewImgChange(ListView listView,int ItemIndex,int ImgIndex);
        public void ListViewImgChange(ListView listView, int ItemIndex, int ImgIndex)
        {
            if (listView.InvokeRequired)
            {
                delegateListViewImgChange DFT = new delegateListViewImgChange(ListViewImgChange);
                object[] obj = { listView, ItemIndex, ImgIndex };
                listView.BeginInvoke(DFT, obj);
            }
            else
            {
                // The index refers into the ListView's image list.
                listView.Items[ItemIndex].ImageIndex = ImgIndex;
            }
        }
        #endregion

        #region // 获取设置进度条进度
        public delegate void DelegateSetprogressBarMaximum(ProgressBar pg, int maximum);
        public void SetprogressBarMaximum(ProgressBar pg, int maximum)
        {
            if (pg.InvokeRequired)
            {
                DelegateSetprogressBarMaximum dsb = new DelegateSetprogressBarMaximum(SetprogressBarMaximum);
                object[] obj = { pg, maximum };
                pg.BeginInvoke(dsb, obj);
            }
            else
            {
                pg.Maximum = maximum;
            }
        }
        public delegate void DelegateSetprogressValue(ProgressBar pg, int value);
        public void SetprogressBarValue(ProgressBar pg, int value)
        {
            if (pg.InvokeRequired)
            {
                DelegateSetprogressValue dv = new DelegateSetprogressValue(SetprogressBarValue);
                object[] obj = { pg, value };
                pg.BeginInvoke(dv, obj);
            }
            else
            {
                // A value outside the bar's Minimum to Maximum throws, so Maximum should be set
                // first. Calls made from one thread run in the order they were queued.
                pg.Value = value;
            }
        }
        #endregion

        #region 存在文件？
        public bool isExist_File(String filename)
        {
            // Exists is false for a directory, and for a path that is not there.
            FileInfo fi = new FileInfo(filename);
            return fi.Exists;
        }
        #endregion

        #region 填写日志文件
        /// <summary>
        /// The lock is static, so every instance of this class shares it.
        /// </summary>
        private static readonly Object log_lock = new Object();//各写日志线程依次追加
        public void FillLogFile(String FillPath, String FillStr)
        {
            Thread F = new Thread(new ParameterizedThreadStart(fill_log_file));
            // Path and text are joined with '|' to pass a single object. The split in
            // fill_log_file cuts at the first '|', so the path must not contain one while the text
            // may; for example, "log.txt|a|b" gives path "log.txt" and line "a|b".
            F.Start(FillPath+"|"+FillStr);
        }
        private void fill_log_file(Object str) {
            String block = str.ToString();
            String[] parts = block.Split(new char[] { '|' }, 2);
            String path = parts[0];
            String line = parts[1];
           
            // The lock stops appends from interleaving. Each call starts its own thread, though,
            // so lines are not sure to follow the order of the calls.
            lock (log_lock)
            {
                // Each entry gets CRLF appended, and AppendAllText creates the file if it is not
                // there.
                File.AppendAllText(path, line+"\r\n");
            }

        }
        #endregion

        #region 加载插件Dll
        public Form LoadDllForm(String dll_path,String Class_name,Object[] args)
        {
            // On any failure a new blank Form is returned, so the caller never gets null.
            Form f=new Form();
            try {
            Assembly Ass = Assembly.LoadFrom(dll_path);
            Type T = Ass.GetType(Class_name);
            
            // The args pick the constructor whose parameters match their types.
            Object obj =  Activator.CreateInstance(T,args);
            f = ((Form)obj);
            }catch(Exception w){
                MessageBox.Show(w.Message);
            }
            return f;
        }

        public void LoadDllFunction(String dll_path, String Class_name, Object[] args,String Sub_name,Object[] pram)
        {
            try
            {
                Assembly Ass = Assembly.LoadFrom(dll_path);
                Type T = Ass.GetType(Class_name);

                Object obj = Activator.CreateInstance(T, args);
                // GetMethod finds only public methods by this name. A missing name gives null, and
                // the Invoke that follows then throws, which the catch handles.
                MethodInfo methodinfo = T.GetMethod(Sub_name);
                methodinfo.Invoke(obj, pram);
            }
            catch (Exception w)
            {
                // Failures are only shown to the user; the caller gets no return value or
                // exception to tell it the call failed.
                MessageBox.Show(w.Message);
            }
        }
        #endregion
    }

}
