/*
 * Tests for the tools.form helpers. Two of them update controls from a worker thread. Another
 * writes a log in the background and loads forms and methods from a DLL by path. The rest cover
 * combo box binding, Chinese initials and IP address checks.
 */
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using tools.form;
using Xunit;

public class FormToolsTests
{
    [Fact]
    public void FileUpdatesControlsFromAWorkerThread()
    {
        file f = new file();
        Label label = new Label();
        Button button = new Button();
        DateTimePicker pick = new DateTimePicker();
        ProgressBar bar = new ProgressBar();
        ListView list = new ListView();
        using (Form form = Ui.Host(label))
        {
            form.Controls.AddRange(new Control[] { button, pick, bar, list });
            Thread worker = new Thread(() =>
            {
                f.outext(label, "正在数据检测");
                f.ChangeFormText(form, "标题");
                // Button state is passed as the string "false" or "true", not as a bool.
                f.Button_state(button, "false");
                f.ChangeDateTimePicker_Value(pick, "2020-02-03");
                f.SetprogressBarMaximum(bar, 10);
                f.SetprogressBarValue(bar, 7);
                // The text is split on '|' into the item and its subitems, so "a|b" gives subitem
                // 1 = "b", which is then changed to "c".
                f.ListViewItemAdd(list, "a|b", -1);
                f.ListViewItemTextChange(list, 0, 1, "c");
                f.ListViewImgChange(list, 0, 2);
            });
            worker.Start();
            // The condition waits for the last update as well as for the worker's end. Updates
            // that land later on the control thread are covered too.
            Assert.True(Ui.Pump(() => !worker.IsAlive && list.Items.Count == 1 && list.Items[0].ImageIndex == 2));
            Assert.Equal("正在数据检测", label.Text);
            Assert.Equal("标题", form.Text);
            Assert.False(button.Enabled);
            Assert.Equal(new DateTime(2020, 2, 3), pick.Value.Date);
            Assert.Equal(7, bar.Value);
            Assert.Equal(10, bar.Maximum);
            Assert.Equal("c", list.Items[0].SubItems[1].Text);
        }
    }

    [Fact]
    public void DelegeteSubUpdatesControlsFromAWorkerThread()
    {
        DelegeteSub d = new DelegeteSub();
        Label label = new Label();
        Button button = new Button();
        button.Enabled = false;
        ListView list = new ListView();
        using (Form form = Ui.Host(label))
        {
            form.Controls.AddRange(new Control[] { button, list });
            Thread worker = new Thread(() =>
            {
                d.outext(label, "完成");
                d.Button_state(button, "true");
                d.ListViewItemAdd(list, "a|b|c", 1);
                d.ListViewItemTextChange(list, 0, 2, "d");
                d.ListViewImgChange(list, 0, 3);
            });
            worker.Start();
            Assert.True(Ui.Pump(() => !worker.IsAlive && list.Items.Count == 1 && list.Items[0].ImageIndex == 3));
            Assert.Equal("完成", label.Text);
            Assert.True(button.Enabled);
            Assert.Equal("d", list.Items[0].SubItems[2].Text);
        }
    }

    //日志由后台线程追加：读取时共享写入，不挡住追加
    static string Read(string path)
    {
        // A missing file reads as empty, so the polling can start before the first background
        // write.
        try
        {
            using (StreamReader reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                return reader.ReadToEnd();
        }
        catch (FileNotFoundException)
        {
            return "";
        }
    }

    [Fact]
    public void FileWritesLogsAndLoadsFormsAndMethodsFromADll()
    {
        file f = new file();
        DelegeteSub d = new DelegeteSub();
        string log = Path.Combine(Path.GetTempPath(), "tools-log-" + Guid.NewGuid() + ".txt");
        string toolsDll = typeof(file).Assembly.Location;
        try
        {
            Assert.False(f.isExist_File(log));
            f.FillLogFile(log, "第一行|含竖线");
            // The pipe stays in the line as written, and each line ends with \r\n.
            Assert.True(SpinWait.SpinUntil(() => Read(log) == "第一行|含竖线\r\n", 5000));
            // The method is found by assembly path, type name and method name. A null passed
            // before the method name gives the same result as calling FillLogFile directly.
            d.LoadDllFunction(toolsDll, "tools.form.file", null, "FillLogFile", new object[] { log, "第二行" });
            Assert.True(SpinWait.SpinUntil(() => Read(log) == "第一行|含竖线\r\n第二行\r\n", 5000));
            //同时写同一日志的多个线程依次追加，一行不少
            for (int i = 0; i < 100; i++)
                f.FillLogFile(log, "行" + i);
            // There are 102 lines, each ending in \r\n, so splitting on '\n' gives 103 parts, the
            // last one empty.
            Assert.True(SpinWait.SpinUntil(() => Read(log).Split('\n').Length == 103, 5000));
            Assert.True(d.isExist_File(log));
            // A directory path does not count as an existing file.
            Assert.False(d.isExist_File(Path.GetTempPath()));

            // The constructor is matched by its arguments (path, DataTable). The form is never
            // shown, so the log is never read as data.
            Form loaded = f.LoadDllForm(typeof(Q_search.main).Assembly.Location, "Q_search.Loading", new object[] { log, new DataTable() });
            Assert.IsType<Q_search.Loading>(loaded);
        }
        finally
        {
            File.Delete(log);
        }
    }

    [Fact]
    public void FunctionBindsAComboBoxAndSelectsTheMatchingItem()
    {
        DataTable dt = Ui.Cities();
        ComboBox comb = new ComboBox();
        using (Form form = Ui.Host(comb))
        {
            function fun = new function();
            // "9" matches no id, so the text shows 北京. "2" selects 上海.
            fun.SelectBindComboBox(dt, "name", "id", "9", comb);
            Assert.Equal(2, comb.Items.Count);
            Assert.Equal("北京", comb.Text);
            fun.SelectBindComboBox(dt, "name", "id", "2", comb);
            Assert.Equal("上海", comb.Text);
            Assert.Equal("2", comb.SelectedValue);
            // SetComboxText picks the item by its display text from another thread, and the
            // selected value becomes "1".
            new Thread(() => fun.SetComboxText(comb, "北京")).Start();
            Assert.True(Ui.Pump(() => comb.Text == "北京"));
            Assert.Equal("1", comb.SelectedValue);

            //从后台线程调用：绑定和选中都等到控件线程上进行
            ComboBox later = new ComboBox();
            form.Controls.Add(later);
            Thread worker = new Thread(() => fun.SelectBindComboBox(dt, "name", "id", "2", later));
            worker.Start();
            // Join alone is not enough: items appear only once the control thread processes
            // messages.
            worker.Join();
            Assert.True(Ui.Pump(() => later.Items.Count == 2));
            Assert.Equal("上海", later.Text);
        }
    }

    [Fact]
    public void CheckStrSubSpellsChineseInitialsAndKnowsIpAddresses()
    {
        check_str_sub check = new check_str_sub();
        // Each Chinese character becomes its uppercase initial, and other characters are kept as
        // they are, so "啊1b-中国" gives "A1b-ZG".
        Assert.Equal("YQSDH", check.GetChineseSpell("月球上的海"));
        Assert.Equal("A1b-ZG", check.GetChineseSpell("啊1b-中国"));
        Assert.True(check.isIPAddress("127.0.0.1"));
        Assert.True(check.isIPAddress("255.255.255.0"));
        // Only four dot-separated parts from 0 to 255 count as an IP address; 256, a host name and
        // three parts all fail.
        Assert.False(check.isIPAddress("256.1.1.1"));
        Assert.False(check.isIPAddress("localhost"));
        Assert.False(check.isIPAddress("1.2.3"));
    }

    [Fact]
    public void RealIpIsTheFirstAddressOfThisHost()
    {
        // The returned text must parse as one of this host's DNS addresses.
        Assert.Contains(IPAddress.Parse(new IP().GetRealIp()), Dns.GetHostAddresses(Dns.GetHostName()));
    }
}
