/*
 * Shows a small fixed dialog that fills a caller-supplied DataTable from a pipe-separated text
 * file and then closes itself. The constructor only stores the path and the table and builds the
 * label. The reading happens in the Shown handler, after the dialog first appears. Rows go into
 * the caller's own table, so the caller sees them once the dialog has closed.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Q_search
{
    //启动时读取本地数据文件（每行 问题|首字母|答案）到数据表，读完自动关闭
    public class Loading : Form
    {
        private string file_path;
        private DataTable dt;

        /// <summary>
        /// The table must already have the columns quest, quest_str and answer, because the Shown
        /// handler writes to them by name.
        /// </summary>
        public Loading(string file_path, DataTable dt)
        {
            this.file_path = file_path;
            this.dt = dt;
            Label label = new Label();
            label.Dock = DockStyle.Fill;
            label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            label.Text = "正在加载数据，请稍候";
            this.Controls.Add(label);
            this.ClientSize = new System.Drawing.Size(240, 60);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.Text = "加载中";
            this.Shown += new EventHandler(Loading_Shown);
        }

        private void Loading_Shown(object sender, EventArgs e)
        {
            // A missing file adds no rows, and the dialog still closes below.
            if (File.Exists(file_path))
            {
                // Lines are decoded with the system default encoding, which matches how the tests
                // write the file.
                foreach (string strLine in File.ReadAllLines(file_path, Encoding.Default))
                {
                    // Each line needs at least three fields, or the indexing below throws; any
                    // fields after the third are ignored. For example, "月球上的海|YQSDH|答案1" becomes
                    // quest "月球上的海", quest_str "YQSDH" and answer "答案1".
                    string[] s_list = strLine.Split('|');
                    DataRow row = dt.NewRow();
                    row["quest"] = s_list[0].Trim();
                    row["quest_str"] = s_list[1].Trim();
                    row["answer"] = s_list[2].Trim();
                    dt.Rows.Add(row);
                }
            }
            // Closing here, on every path, is what ends the dialog; nothing else dismisses it.
            this.Close();
        }
    }
}
