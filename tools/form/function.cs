/*
 * Data-access and WinForms binding helpers over OLE DB. Each query method opens a fresh connection
 * from ConnStr, fills a new or the caller's DataSet, and closes it again; only the string
 * constructor sets ConnStr. When called from another thread, the combo-box methods marshal
 * themselves onto the control's thread with BeginInvoke, so they return before the work is done.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;


namespace tools.form
{
   public class function
   {
       public     DataSet MyDs;
       public     OleDbConnection myconn;
       public     OleDbDataAdapter mydap;
       public     OleDbCommand mycomm;
       public string ConnStr;
       private check_str_sub check = new check_str_sub();
       public function(string connstr)
       {
           MyDs = new DataSet();
           myconn = new OleDbConnection(connstr);
           mycomm = new OleDbCommand();
           mycomm.Connection = myconn;
           ConnStr = connstr;
       }

       public function()
       {

       }

       /// <summary>
       /// Errors from opening or filling reach the caller, and the using block still disposes the
       /// connection.
       /// </summary>
       public DataSet getds(string strSql, string table_name)
       {
           DataSet ds = new DataSet();
           using (OleDbConnection myconn = new OleDbConnection(ConnStr))
           {
               myconn.Open();
               OleDbDataAdapter mydap = new OleDbDataAdapter(strSql, myconn);
               mydap.Fill(ds, table_name);
               myconn.Close();
           }
           return ds;
       }

   
       /// <summary>
       /// Same fill as getds but into the caller's DataSet; any exception is shown in a message box
       /// and swallowed, so the caller gets no signal of failure.
       /// </summary>
       public void FillDs(string strSql, DataSet ds, string table_name)
       {
           try
           {
               using (OleDbConnection myconn = new OleDbConnection(ConnStr))
               {
                   myconn.Open();
                   OleDbDataAdapter mydap = new OleDbDataAdapter(strSql, myconn);
                   mydap.Fill(ds, table_name);
                   myconn.Close();
               }
           }
           catch (Exception ex)
           {
               MessageBox.Show(ex.Message);
           }
       }

       public void FillPageDs(int now_page, int page_size, string strSql, DataSet ds, string table_name)
       {
           // Page numbers start at 1, and anything lower is treated as page 1.
           if (now_page < 1) now_page = 1;
           using (OleDbConnection myconn = new OleDbConnection(ConnStr))
           {
               myconn.Open();
               OleDbDataAdapter mydap = new OleDbDataAdapter(strSql, myconn);
               // The adapter skips (now_page - 1) * page_size rows of the full result and keeps
               // the next page_size; page 3 of size 20 yields rows 40 to 59.
               mydap.Fill(ds, (now_page - 1) * page_size, page_size, table_name);
               myconn.Close();
           }
       }

       #region 绑定ComboBox控件[集合或数据表]
       public void BindComboBox(DataTable mydt, string str_Text, string str_value, ComboBox comb)
       {
           // From a non-UI thread the call is queued to the control's thread and this method
           // returns at once.
           if (comb.InvokeRequired)
           {
               DelegateBindComboBox d = new DelegateBindComboBox(BindComboBox);
               comb.BeginInvoke(d, new Object[] { mydt, str_Text, str_value, comb });
           }
           else
           {

               // Binding the DataView makes each item a DataRowView, which SelectBindComboBox
               // relies on.
               comb.DataSource = mydt.DefaultView;
               comb.DisplayMember = str_Text;
               comb.ValueMember = str_value;
           }
       }
       private delegate void DelegateBindComboBox(DataTable mydt, string str_Text, string str_value, ComboBox comb);
       public void SetComboxText(ComboBox comb, string text)
       {
           if (comb.InvokeRequired)
           {
               DelegateSetComboxText d = new DelegateSetComboxText(SetComboxText);
               comb.BeginInvoke(d, new Object[] { comb, text });
           }
           else
               comb.Text = text;
       }
       private delegate void DelegateSetComboxText(ComboBox comb, string text);
       private delegate void DelegateSelectBindComboBox(DataTable mydt, string str_Text, string str_Value, string str_CompareValue, ComboBox comb);
       public void SelectBindComboBox(DataTable mydt, string str_Text, string str_Value, string str_CompareValue, ComboBox comb)
       {
           //绑定在控件线程上进行，选中也须等绑定完成后在该线程上进行
           if (comb.InvokeRequired)
           {
               DelegateSelectBindComboBox d = new DelegateSelectBindComboBox(SelectBindComboBox);
               comb.BeginInvoke(d, new Object[] { mydt, str_Text, str_Value, str_CompareValue, comb });
               return;
           }
           BindComboBox(mydt, str_Text, str_Value, comb);
           for (int i = 0; i < comb.Items.Count; i++)
           {

               // Matches the value column's string form against str_CompareValue and selects the
               // first hit; with no hit the selection is left as binding set it.
               if (str_CompareValue == ((DataRowView)comb.Items[i])[str_Value].ToString())
               {
                   comb.SelectedIndex = i;
                   return;
               }
           }
       }

       #endregion
       
   }
}
