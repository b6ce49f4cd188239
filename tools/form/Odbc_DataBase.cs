/*
 * Declares the event signature used for ODBC error reports.
 */
using System;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Data.SqlClient;

namespace tools.form
{
    public delegate void myOdbcErrOccuredEventHandler(object sender, string fun_name, string err_msg,Exception ex);
}
