/*
 * Checks the web helpers: the pager's link markup and page window, list binding, reading client
 * addresses from request headers, and fetching a page as text. The address tests install a fake
 * worker request as HttpContext.Current. The fetch test serves a temp file from a local
 * QuizDataServer.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Hosting;
using System.Web.UI.WebControls;
using tools.web;
using Xunit;

public class WebToolsTests
{
    [Fact]
    public void PageSizeCountBuildsLabelLinksAroundTheCurrentPage()
    {
        Page_Size_Count pages = new Page_Size_Count();
        pages.URL = "list.aspx?type=1";
        pages.Link_Style = "label";
        pages.PageListCount = 4;
        // 35 items at 10 a page give 4 pages, and a window of 4 lists them all. Page 2 gets the
        // highlight colour and the others the plain one, while first and last link to pages 1 and
        // 4.
        pages.get_linkstr(2, 10, 35);
        Assert.Equal("<ul style=\"margin: 0px; list-style-type: none;\">"
            + "<li style=\"float: left\"><a href=\"list.aspx?type=1&now_page=1\">[第一页]</a></li>"
            + "<li style=\"float: left\"><a href=\"list.aspx?type=1&now_page=1\"><span style=\"color: #111111;\">1</span></a></li>"
            + "<li style=\"float: left\"><a href=\"list.aspx?type=1&now_page=2\"><span style=\"color: #B50000;\">2</span></a></li>"
            + "<li style=\"float: left\"><a href=\"list.aspx?type=1&now_page=3\"><span style=\"color: #111111;\">3</span></a></li>"
            + "<li style=\"float: left\"><a href=\"list.aspx?type=1&now_page=4\"><span style=\"color: #111111;\">4</span></a></li>"
            + "<li style=\"float: left\"><a href=\"list.aspx?type=1&now_page=4\">[末一页]</a></li></ul>", pages.Lnk_Str);
    }

    [Theory]
    [InlineData(12, 300, "7,8,9,10,11,12,13,14,15,16")]
    [InlineData(3, 300, "1,2,3,4,5,6,7,8,9,10")]
    [InlineData(-5, 35, "1,2,3,4")]
    [InlineData(29, 300, "24,25,26,27,28,29,30")]
    public void PageSizeCountListsAWindowOfPages(int nowPage, int allCount, string listed)
    {
        Page_Size_Count pages = new Page_Size_Count();
        pages.Link_Style = "images";
        pages.LnkFirstImages = "first.gif";
        pages.PageListCount = 10;
        pages.get_linkstr(nowPage, 10, allCount);
        // Collects the page numbers from the span links. Page 12 of 30 gives 7 to 16. Page 3 is
        // clamped to start at 1, page -5 to page 1 with only 4 pages, and page 29 to end at 30,
        // leaving 24 to 30.
        string shown = string.Join(",", System.Text.RegularExpressions.Regex.Matches(pages.Lnk_Str, @";"">(\d+)</span>")
            .Cast<System.Text.RegularExpressions.Match>().Select(m => m.Groups[1].Value));
        Assert.Equal(listed, shown);
        Assert.Contains("src=\"first.gif\"", pages.Lnk_Str);
        // Splitting on the margin-styled list item and subtracting one counts how often it
        // appears; two are expected.
        Assert.Equal(2, pages.Lnk_Str.Split(new[] { "<li style=\"float: left; margin: 2px 2px 0px 2px;\">" }, StringSplitOptions.None).Length - 1);
    }

    [Fact]
    public void PageSizeCountRoundsPagesUpAndLeavesUnknownStylesEmpty()
    {
        Page_Size_Count pages = new Page_Size_Count();
        // Pages round up: 25 items make 3, 20 make 2, and 0 still makes 1.
        Assert.Equal(3, pages.AllPageCount(25, 10));
        Assert.Equal(2, pages.AllPageCount(20, 10));
        Assert.Equal(1, pages.AllPageCount(0, 10));
        // No Link_Style is set here, so no markup is built.
        pages.get_linkstr(1, 10, 25);
        Assert.Equal("", pages.Lnk_Str);
    }

    [Fact]
    public void FunctionBindsListsAndSelectsTheMatchingValue()
    {
        DataTable dt = Ui.Cities();
        function fun = new function();
        DropDownList ddl = new DropDownList();
        fun.SelectBindDropListValue(dt, "name", "id", "2", ddl);
        Assert.Equal(2, ddl.Items.Count);
        Assert.Equal("上海", ddl.SelectedItem.Text);
        Repeater repeater = new Repeater();
        fun.Repeater_DataBind(dt, repeater);
        Assert.Same(dt, repeater.DataSource);
    }

    /// <summary>
    /// The remote address is always 127.0.0.2. A non-null via adds a Via header and an
    /// X-Forwarded-For list; null gives neither.
    /// </summary>
    class Request : SimpleWorkerRequest
    {
        readonly string via;
        public Request(string via) : base("/", Path.GetTempPath(), "page.aspx", "", new StringWriter()) { this.via = via; }
        public override string GetRemoteAddress() { return "127.0.0.2"; }
        public override string GetKnownRequestHeader(int index) { return index == HeaderVia ? via : null; }
        public override string[][] GetUnknownRequestHeaders()
        {
            return via == null ? new string[0][] : new[] { new[] { "X-Forwarded-For", "127.0.0.3, 127.0.0.4" } };
        }
    }

    [Fact]
    public void IpReadsTheForwardedAddressBehindAProxy()
    {
        try
        {
            HttpContext.Current = new HttpContext(new Request("1.1 proxy"));
            // With Via, the real address is the first X-Forwarded-For entry and the via address is
            // the remote one. Without Via, the real address is the remote one and there is no via
            // address.
            Assert.Equal("127.0.0.3", new IP().GetRealIP());
            Assert.Equal("127.0.0.2", new IP().GetViaIP());
            HttpContext.Current = new HttpContext(new Request(null));
            Assert.Equal("127.0.0.2", new IP().GetRealIP());
            Assert.Null(new IP().GetViaIP());
        }
        finally
        {
            // Clears the fake context so it does not carry into other tests.
            HttpContext.Current = null;
        }
    }

    [Fact]
    public void GetStrReadsAPageAndReturnsEmptyWhenItCannot()
    {
        string data = Path.GetTempFileName();
        File.WriteAllBytes(data, System.Text.Encoding.GetEncoding("GB2312").GetBytes("月球上的海"));
        // Port 0 lets the server pick its port, which is read back from server.Port. Once the
        // server is stopped, GetStr is expected to return an empty string.
        quizdata.QuizDataServer server = new quizdata.QuizDataServer(0, data);
        server.Start();
        try
        {
            check_str_sub check = new check_str_sub();
            Assert.Equal("月球上的海", check.GetStr("http://127.0.0.1:" + server.Port + "/", "GB2312"));
            server.Stop();
            Assert.Equal("", check.GetStr("http://127.0.0.1:" + server.Port + "/", "GB2312"));
        }
        finally
        {
            server.Stop();
            File.Delete(data);
        }
    }
}
