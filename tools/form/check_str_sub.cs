/*
 * Two string helpers: an IPv4 check done by regular expression, and a pinyin-initial converter
 * that looks up each character's two-byte GB2312 code in a table of range starts.
 */
using System.Text;
using System.Text.RegularExpressions;

namespace tools.form
{
    public class check_str_sub
    {
        //GB2312一级汉字按拼音排序，每个首字母的起始区位码
        private static readonly int[] spellCodes = { 45217, 45253, 45761, 46318, 46826, 47010, 47297, 47614, 48119, 49062, 49324, 49896, 50371, 50614, 50622, 50906, 51387, 51446, 52218, 52698, 52980, 53689, 54481, 55290 };
        /// <summary>
        /// Has one letter fewer than spellCodes has entries, so spellCodes[i + 1] always ends the
        /// range for letter i; there is no I, U or V.
        /// </summary>
        private const string spellLetters = "ABCDEFGHJKLMNOPQRSTWXYZ";

        //是否为IP地址 如 192.168.0.1
        public bool isIPAddress(string str)
        {
            return Regex.IsMatch(str, @"^((25[0-5]|2[0-4]\d|1?\d?\d)\.){3}(25[0-5]|2[0-4]\d|1?\d?\d)$");
        }

        //取汉字拼音首字母 如 月球上的海 为 YQSDH，其他字符原样返回
        public string GetChineseSpell(string str)
        {
            StringBuilder spell = new StringBuilder();
            Encoding gb2312 = Encoding.GetEncoding("GB2312");
            foreach (char c in str)
            {
                byte[] bytes = gb2312.GetBytes(c.ToString());
                char letter = c;
                if (bytes.Length == 2)
                {
                    // Big-endian area code; for example bytes 0xB0 0xA1 give 176 * 256 + 161 =
                    // 45217, the start of the A range. Codes outside every range keep the original
                    // character.
                    int code = bytes[0] * 256 + bytes[1];
                    for (int i = 0; i < spellLetters.Length; i++)
                    {
                        if (code >= spellCodes[i] && code < spellCodes[i + 1])
                        {
                            letter = spellLetters[i];
                            break;
                        }
                    }
                }
                spell.Append(letter);
            }
            return spell.ToString();
        }
    }
}
