/*
 * Downloads a page as raw bytes with WebClient and decodes them itself, so the caller picks the
 * charset by name.
 */
using System.Net;
using System.Text;

namespace tools.web
{
    public class check_str_sub
    {
        //读取网页内容，encoding 为编码名称，"default" 为系统默认编码；读取失败返回空字符串
        public string GetStr(string url, string encoding)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    byte[] page = client.DownloadData(url);
                    Encoding enc = encoding == "default" ? Encoding.Default : Encoding.GetEncoding(encoding);
                    return enc.GetString(page);
                }
            }
            catch (WebException)
            {
                // Only WebException is caught; an unknown encoding name still throws from
                // GetEncoding.
                return "";
            }
        }
    }
}
