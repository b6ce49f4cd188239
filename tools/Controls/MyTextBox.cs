/*
 * Combines a caption label and a TextBox, laid out in docked panels, into one control whose
 * properties mostly pass straight through to the inner TextBox. On Load it subscribes to the inner
 * box's mouse, focus, text and key events, recolors the box on focus and hover, and re-raises each
 * event through its own public event, mostly with this control as sender. When one of the IsInt,
 * IsLong, IsChar or IsPhone flags is set, each text change is scanned, and the first disallowed
 * character is reported in a message box and removed. Setting the text is marshalled onto the UI
 * thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace tools.Controls
{
    public partial class MyTextBox : UserControl
    {
        public MyTextBox()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The four flags each switch on one character filter in textBox_TextChanged; they are
        /// independent, and when several are true the checks run on the same text in the order int,
        /// long, char, phone.
        /// </summary>
        private bool Isint = false, Ischar = false, Islong = false, Isphone = false;
        public bool IsInt
        {
            get
            {
                return Isint;

            }
            set
            {
                Isint = value;
            }
        }
        public bool IsChar
        {
            get
            {
                return Ischar;

            }
            set
            {
                Ischar = value;
            }
        }
        public bool IsLong
        {
            get
            {
                return Islong;

            }
            set
            {
                Islong = value;
            }
        }
        public bool IsPhone
        {
            get
            {
                return Isphone;

            }
            set
            {
                Isphone = value;
            }
        }

        /// <summary>
        /// From a non-UI thread the call re-posts itself through BeginInvoke and returns at once,
        /// so the assignment happens later on the UI thread; from the UI thread it assigns
        /// directly.
        /// </summary>
        private void outext(string text)
        {
            if (textBox.InvokeRequired)
            {
                OutDelegate d = new OutDelegate(outext);
                textBox.BeginInvoke(d, new Object[] { text });
            }
            else
            {
                textBox.Text = text;
            }

        }
        /// <summary>
        /// Because the setter goes through outext, reading this right after setting it from a
        /// worker thread can still return the old text.
        /// </summary>
        public string TextBox_Text
        {
            set
            {
                this.outext(value);
            }
            get
            {
                return textBox.Text;
            }
        }
        public char TextBox_PasswordChar
        {
            set { textBox.PasswordChar = value; }
            get { return textBox.PasswordChar; }
        }
        public bool TextBox_ReadOnly
        {
            set
            {
                textBox.ReadOnly = value;
            }
            get
            {
                return textBox.ReadOnly;
            }
        }

        public bool TextBox_Multiline
        {
            get
            {
                return textBox.Multiline;
            }
            set
            {
                textBox.Multiline = value;
            }
        }
        public string MyTextBox_label
        {
            get
            {
                return label.Text;
            }
            set
            {
                label.Text = value;
            }
        }
        /// <summary>
        /// Applied to the inner box on mouse-move and mouse-down; until assigned it holds
        /// default(Color), as does LostFocusColor.
        /// </summary>
        public Color FocusColor
        {
            get
            {
                return focuscolor;
            }
            set
            {
                focuscolor = value;
            }
        }
        /// <summary>
        /// Applied on the inner box's LostFocus, on its MouseLeave when it is not focused, and on
        /// this control's own MouseLeave regardless of focus.
        /// </summary>
        public Color LostFocusColor
        {
            get
            {
                return lostfocuscolor;
            }
            set
            {
                lostfocuscolor = value;
            }
        }
        public Color TextBoxBackColor
        {
            get
            {
                return textBox.BackColor;
            }
            set
            {
                textBox.BackColor = value;
            }
        }
        public BorderStyle TextBoxBorderStyle
        {
            get
            {
                return textBox.BorderStyle;
            }
            set
            {
                textBox.BorderStyle = value;
            }
        }
        /// <summary>
        /// Setting false does nothing; only true moves focus into the inner box.
        /// </summary>
        public bool onFocus
        {
            get { return textBox.Focused; }
            set
            {
                if (value == true)
                {
                    textBox.Focus();
                }
            }
        }
        private delegate void OutDelegate(string str);


        #region 事件
        /// <summary>
        /// Private delegate fields back the public events below; the handlers in the mouse region
        /// invoke these fields directly.
        /// </summary>
        private EventHandler TextMouseDown;
        public event EventHandler TextMouseDownEvent
        {
            add
            {
                TextMouseDown += value;
            }
            remove
            {
                TextMouseDown -= value;
            }
        }

        private EventHandler TextMouseMove;
        public event EventHandler TextMouseMoveEvent
        {
            add
            {
                TextMouseMove += value;
            }
            remove
            {
                TextMouseMove -= value;
            }
        }

        private EventHandler LostFocusHandler;
        public event EventHandler LostFocusEvent
        {
            add
            {
                LostFocusHandler += value;
            }
            remove
            {
                LostFocusHandler -= value;
            }
        }
        /// <summary>
        /// Raised by textBox_TextChanged, with this control rather than the inner box as sender.
        /// </summary>
        private EventHandler TextChanged;
        public event EventHandler TextChangedEvent
        {
            add
            {
                TextChanged += value;
            }
            remove
            {
                TextChanged -= value;
            }
        }
        private KeyEventHandler TextBoxKeyDown;
        public event KeyEventHandler TextBoxKeyDownEvent
        {
            add
            {
                TextBoxKeyDown += value;
            }
            remove
            {
                TextBoxKeyDown -= value;
            }
        }


        #region 鼠标事件
        /// <summary>
        /// Forwarding is wired here rather than in the constructor, so the inner box's events reach
        /// subscribers only after the control has been loaded.
        /// </summary>
        private void MyTextBox_Load(object sender, EventArgs e)
        {
            textBox.MouseDown += new MouseEventHandler(textBox_MouseDown);
            textBox.MouseLeave += new EventHandler(textBox_MouseLeave);
            textBox.LostFocus += new EventHandler(textBox_LostFocus);
            textBox.MouseMove += new MouseEventHandler(textBox_MouseMove);
            textBox.TextChanged += new EventHandler(textBox_TextChanged);
            textBox.KeyDown += new KeyEventHandler(textBox_KeyDown);
        }

        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (TextBoxKeyDown != null)
            {
                // A fresh KeyEventArgs with the same KeyData is passed, so setting Handled or
                // SuppressKeyPress in a subscriber does not change the inner box's own args.
                TextBoxKeyDown(this, new KeyEventArgs(e.KeyData));
            }
        }
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            // Subscribers are notified before filtering, so they see the text before any
            // disallowed character is removed.
            if (TextChanged != null)
            { TextChanged(this, new EventArgs()); }
            if (Isint)
            {
                string strMsg = "", strIn, strInChar;
                int j, i;
                strIn = textBox.Text;
                strInChar = "1234567890";
                j = strIn.Length;
                // Scans left to right and stops at the first character outside the allowed set,
                // leaving i at its index; e.g. "12a3" stops at i = 2, shows the label text plus
                // the message, and removing index 2 leaves "123".
                for (i = 0; i < j; i++)
                {
                    if (!strInChar.Contains(strIn.Substring(i, 1)))
                    {
                        strMsg = label.Text + "只能为数字";
                        break;
                    }
                }
                if (strMsg != "")
                {
                    MessageBox.Show(strMsg);
                    if (textBox.Text.Length < 1) return;
                    // Assigning Text raises TextChanged again, so this handler re-enters:
                    // subscribers are notified once more and the shortened text is rescanned,
                    // trimming several bad characters one per pass with a message box each time.
                    textBox.Text = textBox.Text.Remove(i, 1);
                }
            }
            if (Islong)
            {
                string strMsg = "", strIn, strInChar;
                int j, i;
                strIn = textBox.Text;
                // Same scan as the integer check except that '.' is also allowed, so "3.14"
                // passes; how many dots appear is not checked.
                strInChar = "1234567890.";
                j = strIn.Length;
                for (i = 0; i < j; i++)
                {
                    if (!strInChar.Contains(strIn.Substring(i, 1)))
                    {
                        strMsg = label.Text + "只能为数字";
                        break;
                    }
                }
                if (strMsg != "")
                {
                    MessageBox.Show(strMsg);
                    if (textBox.Text.Length < 1) return;
                    textBox.Text = textBox.Text.Remove(i, 1);
                }
            }
            if (Ischar)
            {
                string strMsg = "", strIn, strInChar;
                int j, i;
                // Lower-casing lets upper-case letters pass, and the index found in the
                // lower-cased copy is then used to remove from the original text.
                strIn = textBox.Text.ToLower();
                strInChar = "qwertyuiopasdfghjklzxcvbnm";
                j = strIn.Length;
                for (i = 0; i < j; i++)
                {
                    if (!strInChar.Contains(strIn.Substring(i, 1)))
                    {
                        strMsg = label.Text + "只能为子母";
                        break;
                    }
                }
                if (strMsg != "")
                {
                    MessageBox.Show(strMsg);
                    if (textBox.Text.Length < 1) return;
                    textBox.Text = textBox.Text.Remove(i, 1);
                }
            }
            if (Isphone)
            {
                string strMsg = "", strIn, strInChar;
                int j, i;
                strIn = textBox.Text;
                // Digits, space and hyphen are allowed; their order is not checked, so "--1"
                // passes.
                strInChar = "0123456789 -";
                j = strIn.Length;
                for (i = 0; i < j; i++)
                {
                    if (!strInChar.Contains(strIn.Substring(i, 1)))
                    {
                        strMsg = label.Text + "只能为电话号码格式如：xxx-xxxxx";
                        break;
                    }
                }
                if (strMsg != "")
                {
                    MessageBox.Show(strMsg);
                    if (textBox.Text.Length < 1) return;
                    textBox.Text = textBox.Text.Remove(i, 1);
                }
            }
        }
        private void textBox_MouseMove(object sender, MouseEventArgs e)
        {
            // Passes the inner TextBox as sender, unlike the other forwarded events, which pass
            // this control.
            textBox.BackColor = focuscolor;
            if (TextMouseMove != null)
            {
                this.TextMouseMove(sender, new EventArgs());
            }
        }

        private void textBox_LostFocus(object sender, EventArgs e)
        {
            textBox.BackColor = lostfocuscolor;
            if (LostFocusHandler != null)
            {
                this.LostFocusHandler(this, new EventArgs());
            }
        }

        private void textBox_MouseLeave(object sender, EventArgs e)
        {
            // Keeps the focus color while the box still has focus, so only an unfocused box
            // reverts when the pointer leaves it.
            if (textBox.Focused == false)
            {
                textBox.BackColor = lostfocuscolor;
            }
        }

        private void textBox_MouseDown(object sender, MouseEventArgs e)
        {
            textBox.BackColor = focuscolor;
            if (TextMouseDown != null)
            {
                this.TextMouseDown(this, new EventArgs());
            }
        }
        private void MyTextBox_MouseLeave(object sender, EventArgs e)
        {
            textBox.BackColor = lostfocuscolor;
        }
        public void SelectAll()
        {
            textBox.SelectAll();
        }
        #endregion

        #endregion
    }
}
