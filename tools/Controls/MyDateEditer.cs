/*
 * Lists the rows of a database query in a details-mode ListView below a fixed 50-pixel toolbar of
 * add, edit and delete image buttons. Column headers come from the slash-separated Column
 * property. Rows come from DataSource, which builds a function object from DataPath, runs SqlStr
 * into the table named TabelName and copies that table into the list. DataPath, SqlStr and
 * TabelName must therefore be set before DataSource is called, and Column should give one title
 * per query field in the same order, since headers and cells line up only by position.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using tools.Properties;
using System.Data;
using tools.form;

namespace tools.Controls
{
    public class MyDateEditer : UserControl
    {
        private System.Windows.Forms.Panel panel_ToolSprit;
        private ImgButton imgButton_addnew;
        private ImgButton imgButton_edit;
        private ImgButton imgButton_del;
        private System.Windows.Forms.Panel panel_date_main;
        private System.Windows.Forms.ListView listView;

        public DataSet editerDs;
        public string tabelname;
        public string sqlstr;
        public string delkeyname;

        //连接字符串变量
        #region 连接字符串变量
        /// <summary>
        /// 连接字符串变量
        /// </summary>
        public string datapath;
        #endregion

        /// <summary>
        /// Created anew on every DataSource call from datapath; its MyDs holds the filled table
        /// that the list is built from.
        /// </summary>
        private function myfun;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public MyDateEditer()
        {
            InitializeComponent();
            editerDs = new DataSet();
        }
        //虚拟方法 释放清理任何正在使用的资源
        #region 虚拟方法 释放清理任何正在使用的资源
        /// <summary>
        /// 虚拟方法 释放清理任何正在使用的资源
        /// </summary>
        /// <param name=”disposing”>如果应释放托管资源和非托管资源，为 true；只释放非托管资源，则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MyDateEditer));
            this.panel_ToolSprit = new System.Windows.Forms.Panel();
            this.panel_date_main = new System.Windows.Forms.Panel();
            this.listView = new System.Windows.Forms.ListView();
            this.imgButton_del = new ImgButton();
            this.imgButton_edit = new ImgButton();
            this.imgButton_addnew = new ImgButton();
            this.panel_ToolSprit.SuspendLayout();
            this.panel_date_main.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_ToolSprit
            // 
            this.panel_ToolSprit.AutoSize = true;
            this.panel_ToolSprit.BackColor = System.Drawing.Color.Transparent;
            this.panel_ToolSprit.BackgroundImage = global::tools.Properties.Resources.MyDateEditer_ToolStrip_bg;
            this.panel_ToolSprit.Controls.Add(this.imgButton_del);
            this.panel_ToolSprit.Controls.Add(this.imgButton_edit);
            this.panel_ToolSprit.Controls.Add(this.imgButton_addnew);
            this.panel_ToolSprit.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_ToolSprit.Location = new System.Drawing.Point(0, 0);
            this.panel_ToolSprit.MaximumSize = new System.Drawing.Size(0, 50);
            this.panel_ToolSprit.MinimumSize = new System.Drawing.Size(0, 50);
            this.panel_ToolSprit.Name = "panel_ToolSprit";
            this.panel_ToolSprit.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panel_ToolSprit.Size = new System.Drawing.Size(408, 50);
            this.panel_ToolSprit.TabIndex = 0;
            // 
            // panel_date_main
            // 
            this.panel_date_main.BackColor = System.Drawing.Color.Transparent;
            this.panel_date_main.Controls.Add(this.listView);
            this.panel_date_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_date_main.Location = new System.Drawing.Point(0, 50);
            this.panel_date_main.Name = "panel_date_main";
            this.panel_date_main.Padding = new System.Windows.Forms.Padding(1);
            this.panel_date_main.Size = new System.Drawing.Size(408, 224);
            this.panel_date_main.TabIndex = 1;
            // 
            // listView
            // 
            this.listView.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listView.BackColor = System.Drawing.Color.White;
            this.listView.BackgroundImage = global::tools.Properties.Resources.qqbg1;
            this.listView.BackgroundImageTiled = true;
            this.listView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView.FullRowSelect = true;
            this.listView.GridLines = true;
            this.listView.HideSelection = false;
            this.listView.Location = new System.Drawing.Point(1, 1);
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(406, 222);
            this.listView.TabIndex = 1;
            this.listView.TileSize = new System.Drawing.Size(3, 3);
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            // 
            // imgButton_del
            // 
            this.imgButton_del.AutoSize = true;
            this.imgButton_del.BackColor = System.Drawing.Color.Transparent;
            this.imgButton_del.BackgroundImage = global::tools.Properties.Resources.DataDel1_Def;
            this.imgButton_del.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.imgButton_del.Dock = System.Windows.Forms.DockStyle.Left;
            this.imgButton_del.ImgButtonDefaultImg = global::tools.Properties.Resources.DataDel1_Def;
            this.imgButton_del.ImgButtonDown = global::tools.Properties.Resources.DataDel_MouseDown;
            this.imgButton_del.ImgButtonMouseEnter = ((System.Drawing.Image)(resources.GetObject("imgButton_del.ImgButtonMouseEnter")));
            this.imgButton_del.Location = new System.Drawing.Point(139, 0);
            this.imgButton_del.MinimumSize = new System.Drawing.Size(68, 35);
            this.imgButton_del.Name = "imgButton_del";
            this.imgButton_del.Size = new System.Drawing.Size(68, 50);
            this.imgButton_del.TabIndex = 2;
            // 
            // imgButton_edit
            // 
            this.imgButton_edit.AutoSize = true;
            this.imgButton_edit.BackColor = System.Drawing.Color.Transparent;
            this.imgButton_edit.BackgroundImage = global::tools.Properties.Resources.DataEdit1_Def;
            this.imgButton_edit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.imgButton_edit.Dock = System.Windows.Forms.DockStyle.Left;
            this.imgButton_edit.ImgButtonDefaultImg = global::tools.Properties.Resources.DataEdit1_Def;
            this.imgButton_edit.ImgButtonDown = global::tools.Properties.Resources.DataEdit1_MouseDown;
            this.imgButton_edit.ImgButtonMouseEnter = global::tools.Properties.Resources.DataEdit1_MouseEnter;
            this.imgButton_edit.Location = new System.Drawing.Point(71, 0);
            this.imgButton_edit.MinimumSize = new System.Drawing.Size(68, 35);
            this.imgButton_edit.Name = "imgButton_edit";
            this.imgButton_edit.Size = new System.Drawing.Size(68, 50);
            this.imgButton_edit.TabIndex = 1;
            // 
            // imgButton_addnew
            // 
            this.imgButton_addnew.AutoSize = true;
            this.imgButton_addnew.BackColor = System.Drawing.Color.Transparent;
            this.imgButton_addnew.BackgroundImage = global::tools.Properties.Resources.DataAdd1_Def;
            this.imgButton_addnew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.imgButton_addnew.Dock = System.Windows.Forms.DockStyle.Left;
            this.imgButton_addnew.ImgButtonDefaultImg = global::tools.Properties.Resources.DataAdd1_Def;
            this.imgButton_addnew.ImgButtonDown = global::tools.Properties.Resources.DataAdd1_MouseDown;
            this.imgButton_addnew.ImgButtonMouseEnter = global::tools.Properties.Resources.DataAdd1_MouseEnter;
            this.imgButton_addnew.Location = new System.Drawing.Point(3, 0);
            this.imgButton_addnew.MinimumSize = new System.Drawing.Size(68, 35);
            this.imgButton_addnew.Name = "imgButton_addnew";
            this.imgButton_addnew.Size = new System.Drawing.Size(68, 50);
            this.imgButton_addnew.TabIndex = 0;
            // 
            // MyDateEditer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::tools.Properties.Resources.qqbg1;
            this.Controls.Add(this.panel_date_main);
            this.Controls.Add(this.panel_ToolSprit);
            this.Name = "MyDateEditer";
            this.Size = new System.Drawing.Size(408, 274);
            this.panel_ToolSprit.ResumeLayout(false);
            this.panel_ToolSprit.PerformLayout();
            this.panel_date_main.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        //表名
        #region 表名
        /// <summary>
        /// 表名
        /// </summary>
        public string TabelName
        {
            get
            {
                return tabelname;
            }
            set
            {
                tabelname = value;
            }
        }
        #endregion

        //sql语句
        #region sql语句
        /// <summary>
        /// sql语句
        /// </summary>
        public string SqlStr
        {
            get
            {
                return sqlstr;
            }
            set
            {
                sqlstr = value;
            }
        }
        #endregion

        //字符串表格（要所有字段）
        #region 字符串表格（要所有字段）
        /// <summary>
        /// 字符串表格（要所有字段）
        /// </summary>
        public string Column
        {
            get 
            {
                string str = "";
                // Each header text is prefixed with a slash, so headers Name and Age give
                // /Name/Age, which the setter reads back into the same two columns.
                for (int i = 0; i < this.listView.Columns.Count;i++)
                {
                    str += "/" + this.listView.Columns[i].Text;
                }
                return str; 
            }
            set 
            {
                // Replaces all existing columns rather than adding to them.
                listView.Columns.Clear();
                String[] strArray = value.Split('/');

                for (int i = 0; i < strArray.Length; i++)
                {
                    // Empty pieces, such as the one before a leading slash or between doubled
                    // slashes, are skipped and make no column.
                    if (strArray[i] != "")
                    {
                        ColumnHeader columnHeader = new ColumnHeader();
                        columnHeader.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);//打自动分配列宽
                        // The name uses the position in the split array, not the column count, so
                        // /Name/Age gives Column1 and Column2.
                        columnHeader.Name = "Column" + i;
                        columnHeader.Text = strArray[i];
                        columnHeader.TextAlign = HorizontalAlignment.Center;//强制标题居中
                        this.listView.Columns.Add(columnHeader);
                    }
                }

            }
        }
        #endregion

        //删除列关键字名
        #region 删除列关键字名
        /// <summary>
        /// 删除列关键字名
        /// </summary>
        public string DelKeyName
        {
            get
            {
                return delkeyname;
            }
            set
            {
                delkeyname = value;
            }
        }
        #endregion

       

        //链接字符串的设置和获取
        #region 链接字符串的设置和获取
        /// <summary>
        /// 链接字符串的设置和获取
        /// </summary>
        public string DataPath
        {
            get
            {
                return datapath;
            }
            set
            {
                datapath = value;
            }
        }
        #endregion

        //设置数据源
        #region 设置数据源
        /// <summary>
        /// 设置数据源
        /// </summary>
        public void DataSource()
        {
           myfun = new function(datapath);
           myfun.FillDs(sqlstr, myfun.MyDs, tabelname);
           // Skips filling when no table of that name was produced, leaving the list as it was.
           if (myfun.MyDs.Tables[tabelname] != null)
            {
                // A new fill replaces the rows of the one before.
                this.listView.Items.Clear();
                for (int i = 0; i < myfun.MyDs.Tables[tabelname].Rows.Count; i++)
                {
                    // The first field of each row becomes the item text and the remaining fields
                    // become subitems in order, so a row (7, Tom, 30) shows 7, Tom and 30 under
                    // the first three headers.
                    ListViewItem item = this.listView.Items.Add(myfun.MyDs.Tables[tabelname].Rows[i][0].ToString());
                    for (int j = 1; j < myfun.MyDs.Tables[tabelname].Columns.Count; j++)
                    {
                        item.SubItems.Add(myfun.MyDs.Tables[tabelname].Rows[i][j].ToString());
                    }
                }
            }
              
        }
        #endregion

        private void listView_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
    }
}
