/*
 * A UserControl that shows one of three background images as the mouse enters, presses, releases
 * and leaves, and raises its own Click again as ImgButtonClick. The constructor wires the mouse
 * handlers, and each handler swaps BackgroundImage. The hover and pressed getters fall back to the
 * default image when unset, so setting only ImgButtonDefaultImg gives a picture that never
 * changes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
namespace tools.Controls
{
    public partial class ImgButton:UserControl
    {
        public event EventHandler ImgButtonClick;
        private Image mouse_enter;
        private Image default_img;
        private Image mouse_down;

        /// <summary>
        /// The setter also shows the image at once, because no mouse event may come to paint it
        /// until the cursor passes over the control.
        /// </summary>
        public Image ImgButtonDefaultImg {
            get {
                return default_img;
            }
            set {
                default_img = value;
                this.BackgroundImage = value;
            }
        }
        /// <summary>
        /// Falls back to default_img when no hover image was set, so this returns null only when
        /// both are unset.
        /// </summary>
        public Image ImgButtonMouseEnter {
            get {
                if (mouse_enter == null)
                {
                    return default_img;
                }
                else {
                    return mouse_enter;
                }
            }
            set
            {
                mouse_enter = value;

            }
        }
        public Image ImgButtonDown {
            get {
                if (mouse_down == null)
                {
                    return default_img;
                }
                else
                {
                    return mouse_down;
                }
            }
            set {
                mouse_down = value;
            }
        }
        public ImgButton()
        {
            InitializeComponent();
            this.MouseEnter += new EventHandler(ImgButton_MouseEnter);
            this.MouseDown += new MouseEventHandler(ImgButton_MouseDown);
            this.MouseUp += new MouseEventHandler(ImgButton_MouseUp);
            this.MouseLeave += new EventHandler(ImgButton_MouseLeave);
            this.Click += new EventHandler(ImgButton_Click);
        }

        /// <summary>
        /// Subscribers get this control as sender and a fresh EventArgs; the null check skips the
        /// call when nobody has subscribed.
        /// </summary>
        private void ImgButton_Click(object sender, EventArgs e)
        {
            if (ImgButtonClick != null)
            {
                ImgButtonClick(this, new EventArgs());
            }
        }

        private void ImgButton_MouseLeave(object sender, EventArgs e)
        {
            this.BackgroundImage = default_img;
        }

        /// <summary>
        /// On release the cursor is usually still over the control, so the hover image is restored
        /// rather than the default one.
        /// </summary>
        private void ImgButton_MouseUp(object sender, MouseEventArgs e)
        {
            this.BackgroundImage = ImgButtonMouseEnter;
        }

        private void ImgButton_MouseDown(object sender, MouseEventArgs e)
        {
            this.BackgroundImage = ImgButtonDown;
        }

        private void ImgButton_MouseEnter(object sender, EventArgs e)
        {
            this.BackgroundImage = ImgButtonMouseEnter;
        }
    }
}
