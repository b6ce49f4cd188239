/*
 * A RichTextBox that colours every occurrence of each string in KeyStr with KeyColor.
 * LoginKeyBunch turns off redrawing, paints all text black, then calls getbunch for each key.
 * getbunch finds matches with a character-by-character scan and colours each one by selecting it.
 * Finally the caret goes back to its saved position and redrawing is turned on again.
 */
using System;
using System.Windows.Forms;

namespace tools.Controls
{
    public class MyRichTextBox:RichTextBox
    {
        #region Win32 API来实现的标志处理过程
        //声明DLL函数的别名为SendMessage
        [System.Runtime.InteropServices.DllImportAttribute("user32", EntryPoint = "SendMessage")]
        //设置SendMessage函数必须加载的参数信息
        private static extern int SendMessage(System.IntPtr hwnd, int wMsg, int wParam, System.IntPtr lParam);
        //用于设置是否绘制的常数
        private const int WM_SETREDRAW = 11;
        /// <summary>
        /// Starts as an empty array, so LoginKeyBunch only blackens the text until keys are
        /// assigned.
        /// </summary>
        private string[] Keystr = new string[0];//创建一个数组被标记的对象
        private System.Drawing.Color Keycolor;
        //绘制标志
        private void BeginPaint()
        {
            // wParam 0 stops repainting while the many Select calls run, so the moving selection
            // is not shown; it must be paired with EndPaint.
            SendMessage(this.Handle, WM_SETREDRAW, 0, System.IntPtr.Zero);
        }
        //解除标志
        private void EndPaint()
        {
            // Refresh is needed because changes made while redrawing was off were never painted.
            SendMessage(this.Handle, WM_SETREDRAW, 1, System.IntPtr.Zero);
            this.Refresh();//刷新控件
        }
        #endregion
        /// <summary>
        /// 设置颜色
        /// </summary>
        public System.Drawing.Color KeyColor
        {
            get { return this.Keycolor; }
            set { Keycolor = value; }
        }
        /// <summary>
        /// 设置字符串
        /// </summary>
        public string[] KeyStr
        {
            get { return Keystr; }
            set { Keystr = value; }
        }

        /// <summary>
        /// 局部字符到的位置，并涂上颜色
        /// </summary>
        /// <param name="p">字符颜色涂函数 返回值为要修改的数量</param>
        /// <returns></returns>
        public int getbunch(string p)
        {
            int result = 0;
            int keylength = p.Length;
            int textlength = this.Text.Length;
            char[] text = this.Text.ToCharArray();
            char[] keychars = p.ToCharArray();
            // A key longer than the text cannot match, so the result is 0.
            if (keylength > textlength) return 0;
            // Tries each start from 0 to textlength - keylength. Matches may overlap: in the text
            // "aaa", the key "aa" matches at 0 and 1, giving 2.
            for (int i = 0; i < textlength - keylength + 1; i++)//变长
            {
                int j = 0;
                for (; j < keylength; j++)
                {
                    if (!(text[i + j] == keychars[j]))
                    {
                        break;
                    }
                }
                // j reaches the key length only when the inner loop finished without a mismatch.
                // The comparison is exact and case-sensitive.
                if (j == p.Length)
                {
                    // Colouring works through the selection, so this leaves the last match
                    // selected, and the caller resets it.
                    this.Select(i, p.Length);
                    this.SelectionColor = Keycolor;
                    result++;
                }
            }
            return result;
        }

        /// <summary>
        /// 主函数 设放指定的颜色
        /// </summary>
        public void LoginKeyBunch()
        {
            BeginPaint();
            // The caret position is saved before SelectAll replaces the selection.
            int startpoint = this.SelectionStart;//保存入栈
            this.SelectAll();
            this.SelectionColor = System.Drawing.Color.Black;
            for (int i = 0; i < Keystr.Length; i++)
            {
                getbunch(Keystr[i]);
                // Each pass puts a zero-length selection back at the saved caret and sets black
                // there, so newly typed text is not in the key colour.
                this.Select(startpoint, 0);
                this.SelectionColor = System.Drawing.Color.Black;
            }
        EndPaint();
        }
        }
}
