namespace Q_search
{
    partial class main
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(main));
            this.label1 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.label_count = new System.Windows.Forms.Label();
            this.checkBox_top = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.技术支持 = new System.Windows.Forms.LinkLabel();
            this.推广员打卡 = new System.Windows.Forms.LinkLabel();
            this.盛大快速登录 = new System.Windows.Forms.LinkLabel();
            this.领取每日经验包 = new System.Windows.Forms.LinkLabel();
            this.panel_botton = new System.Windows.Forms.Panel();
            this.label_update = new System.Windows.Forms.Label();
            this.progressBar_update = new System.Windows.Forms.ProgressBar();
            this.label_info = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.myListView_list = new tools.Controls.MyListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.myTextBox_find = new tools.Controls.MyTextBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.白金账号注册 = new System.Windows.Forms.ToolStripMenuItem();
            this.盛大平台注册 = new System.Windows.Forms.ToolStripMenuItem();
            this.推广平台注册 = new System.Windows.Forms.ToolStripMenuItem();
            this.起点专用注册页面 = new System.Windows.Forms.ToolStripMenuItem();
            this.老用户 = new System.Windows.Forms.ToolStripMenuItem();
            this.快捷空间 = new System.Windows.Forms.ToolStripMenuItem();
            this.传奇世界高级推广空间 = new System.Windows.Forms.ToolStripMenuItem();
            this.热血传奇高级推广空间 = new System.Windows.Forms.ToolStripMenuItem();
            this.梦幻国度高级推广空间 = new System.Windows.Forms.ToolStripMenuItem();
            this.彩虹岛高级推广空间 = new System.Windows.Forms.ToolStripMenuItem();
            this.新英雄年代高级推广空间 = new System.Windows.Forms.ToolStripMenuItem();
            this.疯狂赛车高级推广空间 = new System.Windows.Forms.ToolStripMenuItem();
            this.热血英豪高级推广空间 = new System.Windows.Forms.ToolStripMenuItem();
            this.龙神传说高级推广空间 = new System.Windows.Forms.ToolStripMenuItem();
            this.迪士尼高级推广空间 = new System.Windows.Forms.ToolStripMenuItem();
            this.苍天高级推广空间 = new System.Windows.Forms.ToolStripMenuItem();
            this.领取消费奖励 = new System.Windows.Forms.ToolStripMenuItem();
            this.热血传奇 = new System.Windows.Forms.ToolStripMenuItem();
            this.传奇世界 = new System.Windows.Forms.ToolStripMenuItem();
            this.梦幻国度 = new System.Windows.Forms.ToolStripMenuItem();
            this.彩虹岛 = new System.Windows.Forms.ToolStripMenuItem();
            this.疯狂赛车Ⅱ = new System.Windows.Forms.ToolStripMenuItem();
            this.热血英豪 = new System.Windows.Forms.ToolStripMenuItem();
            this.超级跑跑 = new System.Windows.Forms.ToolStripMenuItem();
            this.新英雄年代 = new System.Windows.Forms.ToolStripMenuItem();
            this.迪士尼 = new System.Windows.Forms.ToolStripMenuItem();
            this.龙神传说 = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.panel_botton.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.SteelBlue;
            this.label1.Location = new System.Drawing.Point(47, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(401, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "支持模糊查询，支持首字母查询 如查询“月球上的海”可以直接输入yqsdh";
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(20, 20);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // label_count
            // 
            this.label_count.AutoSize = true;
            this.label_count.ForeColor = System.Drawing.Color.Red;
            this.label_count.Location = new System.Drawing.Point(407, 37);
            this.label_count.Name = "label_count";
            this.label_count.Size = new System.Drawing.Size(113, 12);
            this.label_count.TabIndex = 6;
            this.label_count.Text = "直接输入，自动查询";
            // 
            // checkBox_top
            // 
            this.checkBox_top.AutoSize = true;
            this.checkBox_top.Location = new System.Drawing.Point(541, 34);
            this.checkBox_top.Name = "checkBox_top";
            this.checkBox_top.Size = new System.Drawing.Size(72, 16);
            this.checkBox_top.TabIndex = 7;
            this.checkBox_top.Text = "窗口置顶";
            this.checkBox_top.UseVisualStyleBackColor = true;
            this.checkBox_top.CheckedChanged += new System.EventHandler(this.checkBox_top_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.技术支持);
            this.panel1.Controls.Add(this.推广员打卡);
            this.panel1.Controls.Add(this.盛大快速登录);
            this.panel1.Controls.Add(this.领取每日经验包);
            this.panel1.Location = new System.Drawing.Point(12, 315);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(647, 38);
            this.panel1.TabIndex = 8;
            // 
            // 技术支持
            // 
            this.技术支持.AutoSize = true;
            this.技术支持.LinkColor = System.Drawing.Color.DodgerBlue;
            this.技术支持.Location = new System.Drawing.Point(579, 11);
            this.技术支持.Name = "技术支持";
            this.技术支持.Size = new System.Drawing.Size(53, 12);
            this.技术支持.TabIndex = 3;
            this.技术支持.TabStop = true;
            this.技术支持.Text = "技术支持";
            this.技术支持.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkButton_LinkClicked);
            // 
            // 推广员打卡
            // 
            this.推广员打卡.AutoSize = true;
            this.推广员打卡.LinkColor = System.Drawing.Color.DodgerBlue;
            this.推广员打卡.Location = new System.Drawing.Point(204, 11);
            this.推广员打卡.Name = "推广员打卡";
            this.推广员打卡.Size = new System.Drawing.Size(65, 12);
            this.推广员打卡.TabIndex = 2;
            this.推广员打卡.TabStop = true;
            this.推广员打卡.Text = "推广员打卡";
            this.推广员打卡.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkButton_LinkClicked);
            // 
            // 盛大快速登录
            // 
            this.盛大快速登录.AutoSize = true;
            this.盛大快速登录.LinkColor = System.Drawing.Color.DodgerBlue;
            this.盛大快速登录.Location = new System.Drawing.Point(110, 11);
            this.盛大快速登录.Name = "盛大快速登录";
            this.盛大快速登录.Size = new System.Drawing.Size(77, 12);
            this.盛大快速登录.TabIndex = 1;
            this.盛大快速登录.TabStop = true;
            this.盛大快速登录.Text = "盛大快速登录";
            this.盛大快速登录.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkButton_LinkClicked);
            // 
            // 领取每日经验包
            // 
            this.领取每日经验包.AutoSize = true;
            this.领取每日经验包.LinkColor = System.Drawing.Color.Red;
            this.领取每日经验包.Location = new System.Drawing.Point(3, 11);
            this.领取每日经验包.Name = "领取每日经验包";
            this.领取每日经验包.Size = new System.Drawing.Size(89, 12);
            this.领取每日经验包.TabIndex = 0;
            this.领取每日经验包.TabStop = true;
            this.领取每日经验包.Text = "领取每日经验包";
            this.领取每日经验包.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkButton_LinkClicked);
            // 
            // panel_botton
            // 
            this.panel_botton.Controls.Add(this.label_update);
            this.panel_botton.Controls.Add(this.progressBar_update);
            this.panel_botton.Controls.Add(this.label_info);
            this.panel_botton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_botton.Location = new System.Drawing.Point(0, 371);
            this.panel_botton.Name = "panel_botton";
            this.panel_botton.Size = new System.Drawing.Size(671, 24);
            this.panel_botton.TabIndex = 9;
            // 
            // label_update
            // 
            this.label_update.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label_update.Location = new System.Drawing.Point(122, 6);
            this.label_update.Name = "label_update";
            this.label_update.Size = new System.Drawing.Size(159, 23);
            this.label_update.TabIndex = 1;
            // 
            // progressBar_update
            // 
            this.progressBar_update.Location = new System.Drawing.Point(11, 4);
            this.progressBar_update.Name = "progressBar_update";
            this.progressBar_update.Size = new System.Drawing.Size(100, 17);
            this.progressBar_update.TabIndex = 0;
            // 
            // label_info
            // 
            this.label_info.AutoSize = true;
            this.label_info.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label_info.Location = new System.Drawing.Point(285, 6);
            this.label_info.Name = "label_info";
            this.label_info.Size = new System.Drawing.Size(383, 12);
            this.label_info.TabIndex = 2;
            this.label_info.Text = "申请白金账号，请认准tui188,每日0点程序自动打卡，消费10元，返200";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(539, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 10;
            this.label2.Text = "label2";
            // 
            // myListView_list
            // 
            this.myListView_list.AllowColumnReorder = true;
            this.myListView_list.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.myListView_list.FullRowSelect = true;
            this.myListView_list.GridLines = true;
            this.myListView_list.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.myListView_list.Location = new System.Drawing.Point(12, 76);
            this.myListView_list.Name = "myListView_list";
            this.myListView_list.Size = new System.Drawing.Size(647, 235);
            this.myListView_list.SmallImageList = this.imageList1;
            this.myListView_list.TabIndex = 5;
            this.myListView_list.UseCompatibleStateImageBehavior = false;
            this.myListView_list.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "问题";
            this.columnHeader1.Width = 400;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "答案";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader2.Width = 242;
            // 
            // myTextBox_find
            // 
            this.myTextBox_find.AutoSize = true;
            this.myTextBox_find.BackColor = System.Drawing.Color.Transparent;
            this.myTextBox_find.FocusColor = System.Drawing.Color.Gainsboro;
            this.myTextBox_find.IsChar = false;
            this.myTextBox_find.IsInt = false;
            this.myTextBox_find.IsLong = false;
            this.myTextBox_find.IsPhone = false;
            this.myTextBox_find.Location = new System.Drawing.Point(12, 31);
            this.myTextBox_find.LostFocusColor = System.Drawing.Color.Empty;
            this.myTextBox_find.MyTextBox_label = "问题";
            this.myTextBox_find.Name = "myTextBox_find";
            this.myTextBox_find.onFocus = false;
            this.myTextBox_find.Size = new System.Drawing.Size(389, 21);
            this.myTextBox_find.TabIndex = 1;
            this.myTextBox_find.TextBox_Multiline = false;
            this.myTextBox_find.TextBox_PasswordChar = '\0';
            this.myTextBox_find.TextBox_ReadOnly = false;
            this.myTextBox_find.TextBox_Text = "";
            this.myTextBox_find.TextBoxBackColor = System.Drawing.Color.White;
            this.myTextBox_find.TextBoxBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.myTextBox_find.TextChangedEvent += new System.EventHandler(this.myTextBox_find_TextChangedEvent);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.白金账号注册,
            this.快捷空间,
            this.领取消费奖励});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(671, 24);
            this.menuStrip1.TabIndex = 11;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 白金账号注册
            // 
            this.白金账号注册.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.盛大平台注册,
            this.推广平台注册,
            this.起点专用注册页面,
            this.老用户});
            this.白金账号注册.Name = "白金账号注册";
            this.白金账号注册.Size = new System.Drawing.Size(89, 20);
            this.白金账号注册.Text = "白金账号注册";
            // 
            // 盛大平台注册
            // 
            this.盛大平台注册.Name = "盛大平台注册";
            this.盛大平台注册.Size = new System.Drawing.Size(262, 22);
            this.盛大平台注册.Text = "盛大平台注册，推广员请填写tui188";
            this.盛大平台注册.Click += new System.EventHandler(this.Menu_Click);
            // 
            // 推广平台注册
            // 
            this.推广平台注册.Name = "推广平台注册";
            this.推广平台注册.Size = new System.Drawing.Size(262, 22);
            this.推广平台注册.Text = "推广平台注册,直接成为白金账号";
            this.推广平台注册.Click += new System.EventHandler(this.Menu_Click);
            // 
            // 起点专用注册页面
            // 
            this.起点专用注册页面.Name = "起点专用注册页面";
            this.起点专用注册页面.Size = new System.Drawing.Size(262, 22);
            this.起点专用注册页面.Text = "起点专用注册页面";
            this.起点专用注册页面.Click += new System.EventHandler(this.Menu_Click);
            // 
            // 老用户
            // 
            this.老用户.Name = "老用户";
            this.老用户.Size = new System.Drawing.Size(262, 22);
            this.老用户.Text = "老用户升级为白金账号";
            this.老用户.Click += new System.EventHandler(this.Menu_Click);
            // 
            // 快捷空间
            // 
            this.快捷空间.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.传奇世界高级推广空间,
            this.热血传奇高级推广空间,
            this.梦幻国度高级推广空间,
            this.彩虹岛高级推广空间,
            this.新英雄年代高级推广空间,
            this.疯狂赛车高级推广空间,
            this.热血英豪高级推广空间,
            this.龙神传说高级推广空间,
            this.迪士尼高级推广空间,
            this.苍天高级推广空间});
            this.快捷空间.Name = "快捷空间";
            this.快捷空间.Size = new System.Drawing.Size(65, 20);
            this.快捷空间.Text = "快捷空间";
            // 
            // 传奇世界高级推广空间
            // 
            this.传奇世界高级推广空间.Name = "传奇世界高级推广空间";
            this.传奇世界高级推广空间.Size = new System.Drawing.Size(202, 22);
            this.传奇世界高级推广空间.Text = "传奇世界高级推广空间";
            this.传奇世界高级推广空间.Click += new System.EventHandler(this.Menu_Click);
            // 
            // 热血传奇高级推广空间
            // 
            this.热血传奇高级推广空间.Name = "热血传奇高级推广空间";
            this.热血传奇高级推广空间.Size = new System.Drawing.Size(202, 22);
            this.热血传奇高级推广空间.Text = "热血传奇高级推广空间";
            this.热血传奇高级推广空间.Click += new System.EventHandler(this.Menu_Click);
            // 
            // 梦幻国度高级推广空间
            // 
            this.梦幻国度高级推广空间.Name = "梦幻国度高级推广空间";
            this.梦幻国度高级推广空间.Size = new System.Drawing.Size(202, 22);
            this.梦幻国度高级推广空间.Text = "梦幻国度高级推广空间";
            this.梦幻国度高级推广空间.Click += new System.EventHandler(this.Menu_Click);
            // 
            // 彩虹岛高级推广空间
            // 
            this.彩虹岛高级推广空间.Name = "彩虹岛高级推广空间";
            this.彩虹岛高级推广空间.Size = new System.Drawing.Size(202, 22);
            this.彩虹岛高级推广空间.Text = "彩虹岛高级推广空间";
            this.彩虹岛高级推广空间.Click += new System.EventHandler(this.Menu_Click);
            // 
            // 新英雄年代高级推广空间
            // 
            this.新英雄年代高级推广空间.Name = "新英雄年代高级推广空间";
            this.新英雄年代高级推广空间.Size = new System.Drawing.Size(202, 22);
            this.新英雄年代高级推广空间.Text = "新英雄年代高级推广空间";
            this.新英雄年代高级推广空间.Click += new System.EventHandler(this.Menu_Click);
            // 
            // 疯狂赛车高级推广空间
            // 
            this.疯狂赛车高级推广空间.Name = "疯狂赛车高级推广空间";
            this.疯狂赛车高级推广空间.Size = new System.Drawing.Size(202, 22);
            this.疯狂赛车高级推广空间.Text = "疯狂赛车高级推广空间";
            this.疯狂赛车高级推广空间.Click += new System.EventHandler(this.Menu_Click);
            // 
            // 热血英豪高级推广空间
            // 
            this.热血英豪高级推广空间.Name = "热血英豪高级推广空间";
            this.热血英豪高级推广空间.Size = new System.Drawing.Size(202, 22);
            this.热血英豪高级推广空间.Text = "热血英豪高级推广空间";
            this.热血英豪高级推广空间.Click += new System.EventHandler(this.Menu_Click);
            // 
            // 龙神传说高级推广空间
            // 
            this.龙神传说高级推广空间.Name = "龙神传说高级推广空间";
            this.龙神传说高级推广空间.Size = new System.Drawing.Size(202, 22);
            this.龙神传说高级推广空间.Text = "龙神传说高级推广空间";
            this.龙神传说高级推广空间.Click += new System.EventHandler(this.Menu_Click);
            // 
            // 迪士尼高级推广空间
            // 
            this.迪士尼高级推广空间.Name = "迪士尼高级推广空间";
            this.迪士尼高级推广空间.Size = new System.Drawing.Size(202, 22);
            this.迪士尼高级推广空间.Text = "迪士尼高级推广空间";
            this.迪士尼高级推广空间.Click += new System.EventHandler(this.Menu_Click);
            // 
            // 苍天高级推广空间
            // 
            this.苍天高级推广空间.Name = "苍天高级推广空间";
            this.苍天高级推广空间.Size = new System.Drawing.Size(202, 22);
            this.苍天高级推广空间.Text = "苍天高级推广空间";
            this.苍天高级推广空间.Click += new System.EventHandler(this.Menu_Click);
            // 
            // 领取消费奖励
            // 
            this.领取消费奖励.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.热血传奇,
            this.传奇世界,
            this.梦幻国度,
            this.彩虹岛,
            this.疯狂赛车Ⅱ,
            this.热血英豪,
            this.超级跑跑,
            this.新英雄年代,
            this.迪士尼,
            this.龙神传说});
            this.领取消费奖励.Name = "领取消费奖励";
            this.领取消费奖励.Size = new System.Drawing.Size(89, 20);
            this.领取消费奖励.Text = "领取消费奖励";
            // 
            // 热血传奇
            // 
            this.热血传奇.Name = "热血传奇";
            this.热血传奇.Size = new System.Drawing.Size(178, 22);
            this.热血传奇.Text = "热血传奇消费奖励";
            this.热血传奇.Click += new System.EventHandler(this.Menu_Click);
            // 
            // 传奇世界
            // 
            this.传奇世界.Name = "传奇世界";
            this.传奇世界.Size = new System.Drawing.Size(178, 22);
            this.传奇世界.Text = "传奇世界消费奖励";
            this.传奇世界.Click += new System.EventHandler(this.Menu_Click);
            // 
            // 梦幻国度
            // 
            this.梦幻国度.Name = "梦幻国度";
            this.梦幻国度.Size = new System.Drawing.Size(178, 22);
            this.梦幻国度.Text = "梦幻国度消费奖励";
            this.梦幻国度.Click += new System.EventHandler(this.Menu_Click);
            // 
            // 彩虹岛
            // 
            this.彩虹岛.Name = "彩虹岛";
            this.彩虹岛.Size = new System.Drawing.Size(178, 22);
            this.彩虹岛.Text = "彩虹岛消费奖励";
            this.彩虹岛.Click += new System.EventHandler(this.Menu_Click);
            // 
            // 疯狂赛车Ⅱ
            // 
            this.疯狂赛车Ⅱ.Name = "疯狂赛车Ⅱ";
            this.疯狂赛车Ⅱ.Size = new System.Drawing.Size(178, 22);
            this.疯狂赛车Ⅱ.Text = "疯狂赛车Ⅱ消费奖励";
            this.疯狂赛车Ⅱ.Click += new System.EventHandler(this.Menu_Click);
            // 
            // 热血英豪
            // 
            this.热血英豪.Name = "热血英豪";
            this.热血英豪.Size = new System.Drawing.Size(178, 22);
            this.热血英豪.Text = "热血英豪消费奖励";
            this.热血英豪.Click += new System.EventHandler(this.Menu_Click);
            // 
            // 超级跑跑
            // 
            this.超级跑跑.Name = "超级跑跑";
            this.超级跑跑.Size = new System.Drawing.Size(178, 22);
            this.超级跑跑.Text = "超级跑跑消费奖励";
            this.超级跑跑.Click += new System.EventHandler(this.Menu_Click);
            // 
            // 新英雄年代
            // 
            this.新英雄年代.Name = "新英雄年代";
            this.新英雄年代.Size = new System.Drawing.Size(178, 22);
            this.新英雄年代.Text = "新英雄年代消费奖励";
            this.新英雄年代.Click += new System.EventHandler(this.Menu_Click);
            // 
            // 迪士尼
            // 
            this.迪士尼.Name = "迪士尼";
            this.迪士尼.Size = new System.Drawing.Size(178, 22);
            this.迪士尼.Text = "迪士尼消费奖励";
            this.迪士尼.Click += new System.EventHandler(this.Menu_Click);
            // 
            // 龙神传说
            // 
            this.龙神传说.Name = "龙神传说";
            this.龙神传说.Size = new System.Drawing.Size(178, 22);
            this.龙神传说.Text = "龙神传说消费奖励";
            this.龙神传说.Click += new System.EventHandler(this.Menu_Click);
            // 
            // main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(671, 395);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel_botton);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.checkBox_top);
            this.Controls.Add(this.label_count);
            this.Controls.Add(this.myListView_list);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.myTextBox_find);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "main";
            this.Text = "智力问答查询器";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.main_FormClosing);
            this.Load += new System.EventHandler(this.main_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel_botton.ResumeLayout(false);
            this.panel_botton.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private tools.Controls.MyTextBox myTextBox_find;
        private System.Windows.Forms.Label label1;
        private tools.Controls.MyListView myListView_list;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label label_count;
        private System.Windows.Forms.CheckBox checkBox_top;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.LinkLabel 领取每日经验包;
        private System.Windows.Forms.Panel panel_botton;
        private System.Windows.Forms.ProgressBar progressBar_update;
        private System.Windows.Forms.Label label_update;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 白金账号注册;
        private System.Windows.Forms.ToolStripMenuItem 快捷空间;
        private System.Windows.Forms.ToolStripMenuItem 盛大平台注册;
        private System.Windows.Forms.ToolStripMenuItem 推广平台注册;
        private System.Windows.Forms.ToolStripMenuItem 起点专用注册页面;
        private System.Windows.Forms.ToolStripMenuItem 传奇世界高级推广空间;
        private System.Windows.Forms.ToolStripMenuItem 热血传奇高级推广空间;
        private System.Windows.Forms.ToolStripMenuItem 梦幻国度高级推广空间;
        private System.Windows.Forms.ToolStripMenuItem 彩虹岛高级推广空间;
        private System.Windows.Forms.ToolStripMenuItem 新英雄年代高级推广空间;
        private System.Windows.Forms.ToolStripMenuItem 疯狂赛车高级推广空间;
        private System.Windows.Forms.ToolStripMenuItem 热血英豪高级推广空间;
        private System.Windows.Forms.ToolStripMenuItem 龙神传说高级推广空间;
        private System.Windows.Forms.ToolStripMenuItem 迪士尼高级推广空间;
        private System.Windows.Forms.ToolStripMenuItem 苍天高级推广空间;
        private System.Windows.Forms.ToolStripMenuItem 老用户;
        private System.Windows.Forms.ToolStripMenuItem 领取消费奖励;
        private System.Windows.Forms.ToolStripMenuItem 热血传奇;
        private System.Windows.Forms.ToolStripMenuItem 传奇世界;
        private System.Windows.Forms.ToolStripMenuItem 梦幻国度;
        private System.Windows.Forms.ToolStripMenuItem 彩虹岛;
        private System.Windows.Forms.ToolStripMenuItem 疯狂赛车Ⅱ;
        private System.Windows.Forms.ToolStripMenuItem 热血英豪;
        private System.Windows.Forms.ToolStripMenuItem 超级跑跑;
        private System.Windows.Forms.ToolStripMenuItem 新英雄年代;
        private System.Windows.Forms.ToolStripMenuItem 迪士尼;
        private System.Windows.Forms.ToolStripMenuItem 龙神传说;
        private System.Windows.Forms.LinkLabel 推广员打卡;
        private System.Windows.Forms.LinkLabel 盛大快速登录;
        private System.Windows.Forms.LinkLabel 技术支持;
        private System.Windows.Forms.Label label_info;
    }
}
