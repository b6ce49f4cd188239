/*
 * Builds the HTML for a row of pagination links. The caller first sets the URL, colours, styles,
 * window size and image paths. It then calls get_linkstr with the current page, the page size and
 * the total item count, and reads the markup from Lnk_Str. get_linkstr works out the page total
 * with AllPageCount, then places the numbered links from page_link between a first-page entry and
 * a last-page entry. The markup is cached in a field, so Lnk_Str keeps the last result until
 * get_linkstr runs again.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace tools.web
{
    public class Page_Size_Count
    {
        int all_page_count = 0;
        string Url = "";
        /// <summary>
        /// now_color is the inline CSS colour for the current page number; color is used for every
        /// other page number.
        /// </summary>
        string now_color = "#B50000";
        string color = "#111111";
        string page_linkstr = "";
        /// <summary>
        /// This is the size of the window of numbered links. With the default of 0, page_link emits
        /// nothing, and only the first and last entries appear.
        /// </summary>
        int page_list_count = 0;
        /// <summary>
        /// Only "images" and "label" produce markup. Any other value leaves Lnk_Str holding its
        /// previous content, which is empty at first.
        /// </summary>
        string link_style = "";
        string ul_style = "margin: 0px; list-style-type: none;";
        string li_style = "float: left";
        string lnk_first_images = "";
        string lnk_last_images = "";

        public string Link_Style
        {
            get { return link_style; }
            set { link_style = value; }
        }
        public int PageListCount
        {
            get { return page_list_count; }
            set { page_list_count = value; }
        }
        public string URL
        {
            get { return Url; }
            set { Url = value; }
        }

        public string NOW_COLOR
        {
            get { return now_color; }
            set { now_color = value; }
        }
        public string COLOR
        {
            get { return color; }
            set { color = value; }
        }
        public string Lnk_Str
        {
            get { return page_linkstr; }
        }
        public string UL_STYLE
        {
            get { return ul_style; }
            set { ul_style = value; }
        }
        public string LI_STYLE
        {
            get { return li_style; }
            set { li_style = value; }
        }

        public string LnkFirstImages
        {
            get { return lnk_first_images; }
            set { lnk_first_images = value; }
        }

        public string LnkLastImages
        {
            get { return lnk_last_images; }
            set { lnk_last_images = value; }
        }

        public Page_Size_Count()
        {
        }

        //输出html里的字符串
        public void get_linkstr(int now_page, int page_size,int all_count)
        {
            // Pages below 1 are raised to 1. There is no upper clamp, so a page beyond the total
            // is passed through unchanged.
            if (now_page < 1) { now_page = 1; }
            all_page_count = AllPageCount(all_count, page_size);

            if (link_style == "images")
            {
                // The first and last links, like the numbered ones, append "&now_page=N" directly
                // to Url, and the last one points at the computed page total.
                string lnk_first_images_str = "<li style=\"" + li_style + "; margin: 2px 2px 0px 2px;\"><a href=\"" + Url + "&now_page=1\"><img alt=\"第一页\" src=\"" + lnk_first_images + "\"></img></a></li>";
                string lnk_last_images_str = "<li style=\"" + li_style + "; margin: 2px 2px 0px 2px;\"><a href=\"" + Url + "&now_page=" + all_page_count + "\"><img alt=\"末一页\" src=\"" + lnk_last_images + "\"></img></a></li>";
                string page_link_str = page_link(now_page, page_size, all_page_count, all_count, page_list_count);

                page_linkstr = "<ul style=\"" + ul_style + "\">" + lnk_first_images_str + page_link_str + lnk_last_images_str + "</ul>";
            }

            if (link_style == "label")
            {
                string lnk_first_images_str = "<li style=\"" + li_style + "\"><a href=\"" + Url + "&now_page=1\">[第一页]</a></li>";
                string lnk_last_images_str = "<li style=\"" + li_style + "\"><a href=\"" + Url + "&now_page=" + all_page_count + "\">[末一页]</a></li>";
                string page_link_str = page_link(now_page, page_size, all_page_count, all_count, page_list_count);
                page_linkstr = "<ul style=\"" + ul_style + "\">" + lnk_first_images_str + page_link_str + lnk_last_images_str + "</ul>";
            }
        }

        //计算页数
        public int AllPageCount(int all_count, int page_size)
        {
            int all_page_count = 0;
            // This is ceiling division. With 25 items and a page size of 10, the remainder 5 is
            // greater than 0, giving 2 + 1 = 3 pages. A page_size of 0 throws
            // DivideByZeroException.
            if (all_count % page_size > 0)
            {
                all_page_count = all_count / page_size + 1;
            }
            else
            {
                all_page_count = all_count / page_size;
            }
            // Zero items still yields one page, so the last-page link never points at page 0.
            if (all_page_count < 1) all_page_count = 1;
            return all_page_count;
        }

        //页数列表
        private string page_link(int now_page, int page_size, int all_page, int all_count, int page_num)
        {
            string color_str;//颜色控制
            string return_str = "";//返回字符串
            int page_index = 0;
            int half_num = page_num / 2;//循环跟重置控制点
            // Near the start the window is fixed at pages 1 to page_num. With page_num 10 and
            // now_page 3, since 3 < 9, pages 1 to 10 are listed.
            if (now_page < page_num - 1)
            {
                for (page_index = 1; page_index < page_num + 1; page_index++)
                {
                    // Pages past the last real page are cut off. With only 4 pages, the list stops
                    // after 4.
                    if (page_index > all_page)
                    {
                        break;
                    }
                    if (page_index == now_page)
                    {
                        color_str = now_color;
                    }
                    else
                    {
                        color_str = color;
                    }
                    return_str = return_str + "<li style=\"" + li_style + "\"><a href=\"" + Url + "&now_page=" + page_index + "\"><span style=\"color: " + color_str + ";\">" + page_index + "</span></a></li>";
                }
            }
            else
            {
                // Otherwise the window is centred on now_page. With page_num 10 and now_page 12,
                // half_num is 5, so pages 7 to 16 are listed, 16 being excluded from the upper
                // bound 17.
                for (page_index = now_page - half_num; page_index < now_page + half_num; page_index++)
                {
                    if (page_index > all_page)
                    {
                        break;
                    }
                    if (page_index == now_page)
                    {
                        color_str = now_color;
                    }
                    else
                    {
                        color_str = color;
                    }
                    return_str = return_str + "<li style=\"" + li_style + "\"><a href=\"" + Url + "&now_page=" + page_index + "\"><span style=\"color: " + color_str + ";\">" + page_index + "</span></a></li>";
                }
            }
            return return_str;
        }


    }
}
