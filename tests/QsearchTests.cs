/*
 * Tests for the Q_search main window. Each test writes the local data file, optionally starts a
 * quiz data server, and points the default web proxy at its port. It then opens the window and
 * waits for the final status text. Dispose closes the window, stops the server and deletes both
 * files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Q_search;
using quizdata;
using tools.Controls;
using Xunit;

//Q_search 的主窗口：读入 file.text、查询、后台从数据地址更新
public class QsearchTests : IDisposable
{
    //main 把数据放在 Application.StartupPath + "\\file.text"，MONO_IOMAP=all 时即此处
    static readonly string dataFile = Path.Combine(Application.StartupPath, "file.text");
    readonly string served = Path.GetTempFileName();
    QuizDataServer server;
    main window;

    public void Dispose()
    {
        if (window != null)
            window.Close();
        if (server != null)
            server.Stop();
        File.Delete(served);
        File.Delete(dataFile);
    }

    static string Question(int n)
    {
        // Question 1 is Chinese text whose initials are searched for. The others follow "第n个问题".
        return n == 1 ? "月球上的海" : "第" + n + "个问题";
    }

    void WriteDataFile(int rows)
    {
        // Each line is question|initials|answer in the default encoding, the same form Loading
        // reads.
        File.WriteAllLines(dataFile, Enumerable.Range(1, rows)
            .Select(n => Question(n) + "|" + new tools.form.check_str_sub().GetChineseSpell(Question(n)) + "|答案" + n), Encoding.Default);
    }

    //数据服务器给出 rows 条，或 rows 为 0 时没有服务器
    void Serve(int rows)
    {
        // The proxy gets a port even when no server listens on it, so the update's requests fail
        // and the retry path runs.
        int port = Ui.FreePort();
        if (rows > 0)
        {
            // Served lines are Q(n)="question-n" A(n)="答案n". The rewritten data file expected
            // later has no "-n", so that suffix does not reach it.
            File.WriteAllLines(served, Enumerable.Range(1, rows)
                .Select(n => "Q(" + n + ")=\"" + Question(n) + "-" + n + "\" A(" + n + ")=\"答案" + n + "\""), Encoding.Default);
            server = new QuizDataServer(port, served);
            server.Start();
        }
        WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
    }

    List<string> Start(string lastStatus)
    {
        window = new main();
        List<string> statuses = new List<string>();
        Label status = Ui.Find<Label>(window, "label_update");
        // The handler is attached before Show so that every status is recorded. On a timeout, the
        // assert message lists the statuses seen.
        status.TextChanged += (s, e) => statuses.Add(status.Text);
        window.Show();
        Assert.True(Ui.Pump(() => status.Text == lastStatus, 20000), string.Join(" / ", statuses));
        return statuses;
    }

    string Count()
    {
        return Ui.Find<Label>(window, "label2").Text;
    }

    string[] Find(string text)
    {
        Ui.Find<MyTextBox>(window, "myTextBox_find").TextBox_Text = text;
        // Results are read back as question|answer pairs.
        return Ui.Find<MyListView>(window, "myListView_list").Items.Cast<ListViewItem>()
            .Select(i => i.Text + "|" + i.SubItems[1].Text).ToArray();
    }

    [Fact]
    public void StartLoadsTheDataFileAndSeesNothingToUpdate()
    {
        WriteDataFile(3);
        Serve(3);
        // Three local rows against three served rows means no update is needed.
        Start("数据完整，不用更新");
        Assert.Equal("数据量：3", Count());
    }

    [Fact]
    public void SearchFindsQuestionsByTextOrInitials()
    {
        WriteDataFile(15);
        Serve(15);
        Start("数据完整，不用更新");
        // Initials match in any letter case, and a prefix such as "YQS" is enough.
        Assert.Equal(new[] { "月球上的海|答案1" }, Find("yqsdh"));
        Assert.Equal(new[] { "月球上的海|答案1" }, Find("YQS"));
        Assert.Equal(new[] { "第12个问题|答案12" }, Find("第12"));
        // Fourteen questions contain "个问题", but only 10 rows come back.
        Assert.Equal(10, Find("个问题").Length);
        Assert.Empty(Find(" "));
    }

    [Fact]
    public void UpdateRewritesTheDataFileWhenTheServerHasMoreRows()
    {
        WriteDataFile(2);
        Serve(5);
        List<string> statuses = Start("数据替换完毕");
        Assert.Contains("数据更新中，请等待", statuses);
        Assert.Equal("数据量：5", Count());
        string[] lines = File.ReadAllLines(dataFile, Encoding.Default);
        Assert.Equal(5, lines.Length);
        Assert.Equal("月球上的海|YQSDH|答案1", lines[0]);
        // "d5gwt" is 第5个问题 by initials, which shows the rewritten rows carry new initials.
        Assert.Equal(new[] { "第5个问题|答案5" }, Find("d5gwt"));
    }

    [Fact]
    public void UpdateRetriesThreeTimesThenStopsWithoutAServer()
    {
        WriteDataFile(2);
        Serve(0);
        List<string> statuses = Start("数据读取错误，程序终止");
        // Without a server, the status runs from checking through three numbered retries, and the
        // two local rows stay loaded.
        Assert.Equal(new[] { "正在数据检测", "数据读取错误，正在第1次重试", "数据读取错误，正在第2次重试", "数据读取错误，正在第3次重试" }, statuses.Take(4));
        Assert.Equal("数据量：2", Count());
    }

    [Fact]
    public void MissingDataFileStartsEmptyAndTheUpdateFillsIt()
    {
        File.Delete(dataFile);
        Serve(4);
        window = new main();
        window.Show();
        // A missing data file starts the count at 0 before the update fills it with 4 rows.
        Assert.Equal("数据量：0", Count());
        Assert.True(Ui.Pump(() => Ui.Find<Label>(window, "label_update").Text == "数据替换完毕", 20000));
        Assert.Equal("数据量：4", Count());
    }

    [Fact]
    public void TopCheckBoxKeepsTheWindowOnTop()
    {
        WriteDataFile(1);
        Serve(1);
        Start("数据完整，不用更新");
        CheckBox top = Ui.Find<CheckBox>(window, "checkBox_top");
        top.Checked = true;
        Assert.True(window.TopMost);
        top.Checked = false;
        Assert.False(window.TopMost);
    }

    //Mono 的 ShellExecute 先把地址当作当前目录下的相对路径执行：在那里放一个记录脚本，就能看到交出的地址
    [Fact]
    public void MenuItemsAndLinksHandTheirAddressToTheShell()
    {
        WriteDataFile(1);
        Serve(1);
        Start("数据完整，不用更新");
        string folder = Path.Combine(Path.GetTempPath(), "shell-" + Guid.NewGuid());
        string record = Path.Combine(folder, "opened.txt");
        string cwd = Environment.CurrentDirectory;
        string[] addresses = { "http://tg.sdo.com/index.aspx?id=PROMOTER_ID&gameid=10", "http://178.sdo.com" };
        foreach (string address in addresses)
        {
            // The address with "//" turned into "/" becomes nested folders under the temporary
            // folder. The script there appends the path it was run by, less the folder prefix, to
            // the record.
            string recorder = Path.Combine(folder, address.Replace("//", "/"));
            Directory.CreateDirectory(Path.GetDirectoryName(recorder));
            File.WriteAllText(recorder, "#!/bin/sh\necho \"${0#" + folder + "/}\" >> " + record + "\n");
            System.Diagnostics.Process.Start("chmod", "+x \"" + recorder + "\"").WaitForExit();
        }
        try
        {
            Environment.CurrentDirectory = folder;
            // This is the third drop-down entry of the first top-level menu.
            ToolStripMenuItem register = (ToolStripMenuItem)window.MainMenuStrip.Items[0];
            ((ToolStripMenuItem)register.DropDownItems[2]).PerformClick();
            //每个地址由各自的进程记下：等第一个记完再点第二个，记录的顺序才确定
            Assert.True(Ui.Pump(() => File.Exists(record) && File.ReadAllLines(record).Length == 1));
            LinkLabel punch = Ui.Find<LinkLabel>(window, "推广员打卡");
            Ui.Raise(punch, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(punch.Links[0]));
            Assert.True(Ui.Pump(() => File.Exists(record) && File.ReadAllLines(record).Length == 2));
            // The record must hold both addresses, in click order.
            Assert.Equal(addresses, File.ReadAllLines(record));
        }
        finally
        {
            // Restoring the working directory before deleting the folder keeps later tests from
            // running in a removed directory.
            Environment.CurrentDirectory = cwd;
            Directory.Delete(folder, true);
        }
    }
}
