/*
 * Shared helpers for the tests: pumping the Windows Forms message loop until a condition holds,
 * hosting a control on a shown form, calling a protected event raiser by reflection, finding
 * controls by name, a two-row binding table, and a free loopback port.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

//窗体测试辅助：在 Xvfb 上显示控件、处理消息、触发控件的保护事件
static class Ui
{
    /// <summary>
    /// Polls done every 10 ms while processing pending messages and returns false once the timeout
    /// passes. After success it pumps once more, so handlers queued by the last step still run.
    /// </summary>
    public static bool Pump(Func<bool> done, int timeoutMs = 10000)
    {
        Stopwatch sw = Stopwatch.StartNew();
        while (!done())
        {
            if (sw.ElapsedMilliseconds > timeoutMs)
                return false;
            Application.DoEvents();
            Thread.Sleep(10);
        }
        Application.DoEvents();
        return true;
    }

    public static Form Host(Control control)
    {
        Form form = new Form();
        form.Controls.Add(control);
        form.Show();
        Application.DoEvents();
        return form;
    }

    public static void Raise(Control control, string onEvent, EventArgs e)
    {
        MethodInfo method = null;
        // Climbs from the control's type through its base types until one declares a non-public
        // instance method with that name, taking either the argument's type or its base type.
        for (Type t = control.GetType(); method == null; t = t.BaseType)
            method = t.GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null)
                ?? t.GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType().BaseType }, null);
        method.Invoke(control, new object[] { e });
    }

    public static T Find<T>(Control parent, string name) where T : Control
    {
        return (T)parent.Controls.Find(name, true)[0];
    }

    //绑定控件用的两行数据表：name, id
    public static System.Data.DataTable Cities()
    {
        System.Data.DataTable dt = new System.Data.DataTable();
        dt.Columns.Add("name");
        dt.Columns.Add("id");
        dt.Rows.Add("北京", "1");
        dt.Rows.Add("上海", "2");
        return dt;
    }

    public static int FreePort()
    {
        // Port 0 makes the system pick a free port, and the listener is stopped so the caller can
        // bind it.
        System.Net.Sockets.TcpListener l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        l.Start();
        int port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }
}
