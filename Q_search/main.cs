/*
 * Loads a question-and-answer table from a local pipe-separated file through a modal loading
 * dialog, then searches it as the user types and opens web pages from menu and link clicks. After
 * loading, a background thread downloads a remote quiz page and parses question/answer pairs with
 * a regex. When the page holds more pairs than the table, the thread rewrites the local file and
 * reloads the table from it. The table dt is shared by that thread and the UI thread, so both the
 * reload and the search lock it. Closing the form sets thread_close, which the background thread
 * polls to stop early.
 */
using System;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using tools;

namespace Q_search
{
    public partial class main : Form
    {
        public main()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Helpers from the tools library: file writes status text and progress-bar values,
        /// check_str fetches the remote page text, and check produces the spell string stored in
        /// the quest_str column.
        /// </summary>
        tools.form.file file = new tools.form.file();
        tools.web.check_str_sub check_str = new tools.web.check_str_sub();
        tools.form.check_str_sub check = new tools.form.check_str_sub();

        /// <summary>
        /// Holds three string columns: quest, quest_str and answer. It is filled by the Loading
        /// dialog, may later be replaced by update, and is read by the search handler.
        /// </summary>
        DataTable dt = new DataTable("quest");
        /// <summary>
        /// Row count taken just before parsing; the local file is rewritten only when the download
        /// yields more pairs than this.
        /// </summary>
        int db_count = 0;
        /// <summary>
        /// Set by FormClosing and checked by update before parsing, during parsing and during the
        /// reload.
        /// </summary>
        bool thread_close = false;
        string file_path = "";

        private void main_Load(object sender, EventArgs e)
        {
            // The data file sits in the startup directory; update rewrites the same path.
            file_path = Application.StartupPath + "\\file.text";
            // Columns must exist before dt is handed to the Loading dialog along with the file
            // path.
            Create_table();
            Loading l = new Loading(file_path, dt);
            // ShowDialog blocks, so the row count label and the update thread start only after the
            // dialog closes.
            l.ShowDialog(this);
            label2.Text = "数据量："+dt.Rows.Count.ToString();
            // Selecting all on mouse-down lets a new query replace the old one in a single
            // keystroke.
            myTextBox_find.TextMouseDownEvent += new EventHandler(myTextBox_find_TextMouseDownEvent);
            Thread myThread = new Thread(new ThreadStart(update));
            myThread.Start();
        }

        private void Create_table()
        {
            // Column order matches the line layout quest|quest_str|answer that update writes and
            // later splits.
            dt.Columns.Add("quest", System.Type.GetType("System.String"));
            dt.Columns.Add("quest_str", System.Type.GetType("System.String"));
            dt.Columns.Add("answer", System.Type.GetType("System.String"));
        }

        private void myTextBox_find_TextMouseDownEvent(object sender, EventArgs e)
        {
            this.myTextBox_find.SelectAll();
        }

        private void update()
        {
            // Waits three seconds after load before the first fetch.
            Thread.Sleep(3000);
            file.outext(label_update, "正在数据检测");
            Thread.Sleep(100);
            // Makes up to three attempts; t ends at 4 only when all three return an empty string,
            // while success on the second try breaks with t = 2.
            int t = 1;
            string str = "";
            for (; t < 4; t++)
            {
                str = check_str.GetStr("http://quizdata.example/", "default");
                if (str != "")
                    break;
                else {
                    file.outext(label_update, "数据读取错误，正在第" + t + "次重试");
                    Thread.Sleep(100);
                }
            }
            if (t == 4)
            {
                file.outext(label_update, "数据读取错误，程序终止");
                Thread.CurrentThread.Abort();
            }
            if (thread_close)
            {
                Thread.CurrentThread.Abort();
            }
            file.outext(label_update, "数据完整度比较中");
            Thread.Sleep(100);
            // Snapshot taken without the lock; nothing else writes dt while this thread runs.
            db_count = this.check_count();
            
            int db_add = 0;
            int count = 0;
            // The quest group stops lazily at the first hyphen inside the first quoted value, and
            // answer takes the second quoted value; for Q(1)="abc-x" A(1)="yes" this yields quest
            // "abc" and answer "yes".
            string pattern = "Q\\(.*\\)=\"(?<quest>.*?)-.*\"\\s+A\\(.*\\)=\"(?<answer>.*)\"";
            Regex reg = new Regex(pattern, RegexOptions.Compiled | RegexOptions.IgnoreCase);
            MatchCollection mc = reg.Matches(str);
            // Enumerating the collection once counts every match and sizes the progress bar.
            foreach (Match ma in mc)
            {
                count++;
            }
            file.SetprogressBarMaximum(progressBar_update, count);
            // A page with equal or fewer pairs leaves the file and the table untouched.
            if (count > db_count)
            {
                file.outext(label_update, "数据更新中，请等待");
                Thread.Sleep(30);
                // Empties the file before parsing, so the old data lives only in dt until the new
                // lines are saved.
                File.WriteAllText(file_path, "", Encoding.Default);
                // One slot per match, filled in match order through db_add - 1.
                string[] text = new string[count];
                foreach (Match m in mc)
                {
                    try
                    {
                        if (thread_close)
                        {
                            Thread.CurrentThread.Abort();
                            return;
                        }
                        db_add++;
                        string quest = "";
                        string answer = "";
                        if (m.Groups["quest"].Value != "")
                        {
                            quest = m.Groups["quest"].Value;
                            // Quotes are stripped from both fields so they cannot leak into the
                            // stored text.
                            quest = quest.Replace("'", "");
                            quest = quest.Replace("\"", "");
                        }
                        if (m.Groups["answer"].Value != "")
                        {
                            answer = m.Groups["answer"].Value;
                            answer = answer.Replace("'", "");
                            answer = answer.Replace("\"", "");
                        }
                        // Each line joins the question, its spell string and the answer with '|',
                        // which the reload splits back into three fields.
                        text[db_add - 1] = quest + "|" + check.GetChineseSpell(quest) + "|" + answer;
                        file.SetprogressBarValue(progressBar_update, db_add - 1);
                        // Status text appears only for the last 1000 entries; with count 5000,
                        // messages begin once db_add reaches 4001.
                        if (count - db_add < 1000)
                        {
                            file.outext(label_update, "还剩" + Convert.ToString(count - db_add) + "条数据");
                            Thread.Sleep(5);
                        }
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                }
                file.outext(label_update, "数据开始保存");
                Thread.Sleep(100);
                // Writes with Encoding.Default, the same encoding the reader below uses.
                File.WriteAllLines(file_path, text, Encoding.Default);
                Thread.Sleep(100);
                file.outext(label_update, "数据保存完毕");
                Thread.Sleep(500);
                file.outext(label_update, "开始替换现有数据");
                Thread.Sleep(100);
                //查询在界面线程上读数据表：清空和重新填入期间锁住它，查询只见到替换前或替换后的数据
                lock (dt)
                {
                    dt.Rows.Clear();
                    file.outext(label2, "数据量：" + dt.Rows.Count.ToString());
                    Thread.Sleep(10);
                    // Reads back the file just written rather than the text array, so dt ends up
                    // matching what is on disk.
                    using (StreamReader SR = new StreamReader(file_path, System.Text.Encoding.Default,true,512))
                    {
                        while (!SR.EndOfStream)
                        {
                            if (thread_close)
                            {
                                Thread.CurrentThread.Abort();
                            }
                            string strLine = SR.ReadLine();
                            string[] s_list = strLine.Split('|');
                            DataRow row = dt.NewRow();
                            row["quest"] = s_list[0].Trim();
                            row["quest_str"] = s_list[1].Trim();
                            row["answer"] = s_list[2].Trim();
                            dt.Rows.Add(row);
                        }
                    }
                }
                // Updates the label after the lock is released so the new count is final.
                file.outext(label2, "数据量：" + dt.Rows.Count.ToString());
                Thread.Sleep(10);
                file.outext(label_update, "数据替换完毕");
                Thread.Sleep(100);
            }
            // A smaller download count matches neither branch and the thread simply returns.
            if (count == db_count)
            {
                // count - 1 mirrors the last value written by the parse loop.
                file.SetprogressBarValue(progressBar_update, count - 1);
                file.outext(label_update, "数据完整，不用更新");
                Thread.Sleep(100);
                Thread.CurrentThread.Abort();
            }
        }

        private int check_count()
        {
            return dt.Rows.Count;
        }

        /// <summary>
        /// Clears the list, then shows up to ten rows whose question or spell string contains the
        /// lowercased query. Typing "yqsdh" matches rows whose quest_str contains those letters,
        /// and each hit is keyed by its row index in dt.
        /// </summary>
        private void myTextBox_find_TextChangedEvent(object sender, EventArgs e)
        {
            this.myListView_list.Items.Clear();
            string quest = myTextBox_find.TextBox_Text.ToLower();
            // An empty or whitespace-only query leaves the list empty.
            if (quest.Trim() == "")
            {
                this.myListView_list.Items.Clear();
                return;
            }
            else
            {
                lock (dt)   //后台更新正在替换数据时等它替换完
                {
                    int count = 0;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (dt.Rows[i]["quest"].ToString().ToLower().Contains(quest) || dt.Rows[i]["quest_str"].ToString().ToLower().Contains(quest))
                        {
                            this.myListView_list.ListViewItemAdd(i.ToString(), dt.Rows[i]["quest"].ToString()+"|"+dt.Rows[i]["answer"].ToString(), -1);
                            count++;
                            // Returning here also releases the lock on dt.
                            if (count == 10)
                            {
                                return;
                            }
                        }
                    }               
                }
            }
        }

        private void checkBox_top_CheckedChanged(object sender, EventArgs e)
        {
            // TopMost follows the check box in both directions.
            if (checkBox_top.Checked)
            {
                this.TopMost = true;
            }
            else
            {
                this.TopMost = false;
            }
        }

        private void main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only raises the flag; the close does not wait for the update thread to notice it.
            thread_close = true;
        }

        private void Menu_Click(object sender, EventArgs e)
        {
           // ToolStripItem.ToString returns the item's Text, so each case label must match a menu
           // caption set in the designer exactly. Any item whose caption has no matching case does
           // nothing.
           switch (sender.ToString())
           {
               case "盛大平台注册，推广员请填写tui188":
                   System.Diagnostics.Process.Start("http://register.sdo.com/sdo/reg/inputinfo1.asp");
                   break;
               case "推广平台注册,直接成为白金账号":
                   System.Diagnostics.Process.Start("http://tg.sdo.com/PROMOTER_ID");
                   break;
               case "起点专用注册页面":
                   System.Diagnostics.Process.Start("http://tg.sdo.com/index.aspx?id=PROMOTER_ID&gameid=10");
                   break;
               case "老用户升级为白金账号":
                   System.Diagnostics.Process.Start("http://178.sdo.com/web/ConsumerBindUser_Disabled.aspx?a=PROMOTER_ID");
                   break;
               case "传奇世界高级推广空间":
                   System.Diagnostics.Process.Start("http://tg.sdo.com/Woool/PROMOTER_ID");
                   break;
               case "热血传奇高级推广空间":
                   System.Diagnostics.Process.Start("http://tg.sdo.com/Mir2/PROMOTER_ID");
                   break;
               case "梦幻国度高级推广空间":
                   System.Diagnostics.Process.Start("http://tg.sdo.com/Mland/PROMOTER_ID");
                   break;
               case "彩虹岛高级推广空间":
                   System.Diagnostics.Process.Start("http://tg.sdo.com/Chd/PROMOTER_ID");
                   break;
               case "新英雄年代高级推广空间":
                   System.Diagnostics.Process.Start("http://tg.sdo.com/XYX/PROMOTER_ID");
                   break;
               case "疯狂赛车高级推广空间":
                   System.Diagnostics.Process.Start("http://tg.sdo.com/Kart/PROMOTER_ID");
                   break;
               case "热血英豪高级推广空间":
                   System.Diagnostics.Process.Start("http://tg.sdo.com/Bfo/PROMOTER_ID");
                   break;
               case "龙神传说高级推广空间":
                   System.Diagnostics.Process.Start("http://tg.sdo.com/Ls/PROMOTER_ID");
                   break;
               case "迪士尼高级推广空间":
                   System.Diagnostics.Process.Start("http://tg.sdo.com/Dmb/PROMOTER_ID");
                   break;
               case "苍天高级推广空间":
                   System.Diagnostics.Process.Start("http://tg.sdo.com/Ct/PROMOTER_ID");
                   break;
               case "热血传奇消费奖励":
                   System.Diagnostics.Process.Start("http://gift.sdo.com/Bonus/mir_index.aspx");
                   break ;
               case "传奇世界消费奖励":
                   System.Diagnostics.Process.Start("http://gift.sdo.com/Bonus/woool_index.aspx");
                   break;
               case "梦幻国度消费奖励":
                   System.Diagnostics.Process.Start("http://gift.sdo.com/Bonus/mland_index.aspx");
                   break;
               case "彩虹岛消费奖励":
                   System.Diagnostics.Process.Start("http://gift.sdo.com/Bonus/chd_index.aspx");
                   break;
               case "疯狂赛车Ⅱ消费奖励":
                   System.Diagnostics.Process.Start("http://gift.sdo.com/Bonus/kart_index.aspx");
                   break;
               case "热血英豪消费奖励":
                   System.Diagnostics.Process.Start("http://gift.sdo.com/Bonus/bfo_index.aspx");
                   break;
               case "超级跑跑消费奖励":
                   System.Diagnostics.Process.Start("http://gift.sdo.com/Bonus/pao_index.aspx");
                   break ;
               case "新英雄年代消费奖励":
                   System.Diagnostics.Process.Start("http://gift.sdo.com/Bonus/xyx_index.aspx");
                   break;
               case "迪士尼消费奖励":
                   System.Diagnostics.Process.Start("http://gift.sdo.com/Bonus/dmb_index.aspx");
                   break;
               case "龙神传说消费奖励":
                   System.Diagnostics.Process.Start("http://gift.sdo.com/Bonus/ls_index.aspx");
                   break;
           }
        }

        private void LinkButton_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Chooses the target page by the link's caption. The four captions differ, so at most
            // one branch runs per click.
            LinkLabel linkButton = (LinkLabel)sender;
            if (linkButton.Text == "领取每日经验包")
            {
                System.Diagnostics.Process.Start("http://tg.sdo.com/GameZone/Web/GetGamePrize.aspx");
            }
            if (linkButton.Text == "盛大快速登录")
            {
                System.Diagnostics.Process.Start("http://www.sdo.com");
            }
            if (linkButton.Text == "推广员打卡")
            {
                System.Diagnostics.Process.Start("http://178.sdo.com");
            }
            if (linkButton.Text == "技术支持")
            {
                System.Diagnostics.Process.Start("http://lanrerex.example\0\0\0");
            }
        }
    }
}
