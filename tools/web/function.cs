/*
 * OLE DB query helpers and ASP.NET list-binding helpers. Unlike the WinForms counterpart, the
 * query methods share the myconn field, opening it before each fill and closing it in finally, and
 * they store their adapter in mydap. Only the string constructor sets myconn. Calls on one
 * instance must not overlap, because they all open the same connection.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Web.UI.WebControls;


namespace tools.web
{
    public class function
    {
        public DataSet MyDs;
        public OleDbConnection myconn;
        public OleDbDataAdapter mydap;
        public OleDbCommand mycomm;
        private check_str_sub check = new check_str_sub();
        public function(string connstr)
        {
            MyDs = new DataSet();
            myconn = new OleDbConnection(connstr);
            mycomm = new OleDbCommand();
            mycomm.Connection = myconn;
        }

        public function()
        {

        }

        public DataSet getds(string strSql, string table_name)
        {
            DataSet ds = new DataSet();
            // Open sits before try, so if it throws there is no Close to run; once the connection
            // is open, finally closes it even when Fill fails.
            myconn.Open();
            try
            {
                mydap = new OleDbDataAdapter(strSql, myconn);
                mydap.Fill(ds, table_name);
            }
            finally
            {
                myconn.Close();
            }
            return ds;
        }
        public void FillDs(string strSql, DataSet ds, string table_name)
        {
            myconn.Open();
            try
            {
                mydap = new OleDbDataAdapter(strSql, myconn);
                mydap.Fill(ds, table_name);
            }
            finally
            {
                myconn.Close();
            }
        }
        public void FillPageDs(int now_page, int page_size, string strSql, DataSet ds, string table_name)
        {
            if (now_page < 1) now_page = 1;
            myconn.Open();
            try
            {
                mydap = new OleDbDataAdapter(strSql, myconn);
                // Same paging arithmetic as the WinForms version: page 2 of size 10 skips 10 rows
                // and keeps rows 10 to 19.
                mydap.Fill(ds, (now_page - 1) * page_size, page_size, table_name);
            }
            finally
            {
                myconn.Close();
            }
        }

        #region 绑定DropDownList控件[集合或数据表]
        public void BindDropDownList(DataTable mydt, string str_Text, string str_value, DropDownList ddl)
        {
            ddl.DataSource = mydt.DefaultView;
            ddl.DataTextField = str_Text;
            ddl.DataValueField = str_value;
            ddl.DataBind();
        }

        public void SelectBindDropListValue(DataTable mydt, string str_Text, string str_Value, string str_CompareValue, DropDownList ddl)
        {
            BindDropDownList(mydt, str_Text, str_Value, ddl);
            // An empty list returns here, which keeps Items[0] below in range.
            if (ddl.Items.Count < 1) return;
            ddl.Items[0].Selected = false;
            for (int i = 0; i < ddl.Items.Count; i++)
            {
                // Compares against the item's Value, filled from str_Value, and flags only the
                // first match; with none, this loop flags no item.
                if (str_CompareValue == ddl.Items[i].Value)
                {
                    ddl.Items[i].Selected = true;
                    return;
                }
            }
        }

        public void Repeater_DataBind(DataTable mydt, System.Web.UI.WebControls.Repeater objs)
        {
            objs.DataSource = mydt;
            objs.DataBind();
        }
        #endregion
    }
}
