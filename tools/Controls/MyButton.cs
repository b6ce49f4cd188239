/*
 * A composite button made of left, middle and right image panels with a text label inside the
 * middle panel. Each of the four children forwards Click and MouseDown as the control's own
 * MyButtonClick and MyButtonDown, with this control as sender. MouseMove and MouseLeave on any
 * child swap all three panel images between the button2 (hover) and button1 (normal) resource
 * sets. The docked panels fill the control's area, so the handlers are hooked on the children and
 * not on the UserControl itself.
 */
using System;
using System.Windows.Forms;
using tools.Properties;

namespace tools.Controls
{
    public partial class MyButton : UserControl
    {
        public event EventHandler MyButtonClick;
        public event MouseEventHandler MyButtonDown;

        /// <summary>
        /// The subscriptions come after InitializeComponent, because the panels and the label exist
        /// only once it has created them.
        /// </summary>
        public MyButton()
        {
            InitializeComponent();

            panel_left.MouseMove += new MouseEventHandler(panel_left_MouseMove);
            panel_left.MouseLeave += new EventHandler(panel_left_MouseLeave);

            panel_mid.MouseMove += new MouseEventHandler(panel_mid_MouseMove);
            panel_mid.MouseLeave += new EventHandler(panel_mid_MouseLeave);

            panel_right.MouseMove += new MouseEventHandler(panel_right_MouseMove);
            panel_right.MouseLeave += new EventHandler(panel_right_MouseLeave);

            ButtonText.MouseMove += new MouseEventHandler(ButtonText_MouseMove);
            ButtonText.MouseLeave += new EventHandler(ButtonText_MouseLeave);

            panel_left.Click += new EventHandler(panel_left_Click);
            panel_mid.Click += new EventHandler(panel_mid_Click);
            panel_right.Click += new EventHandler(panel_right_Click);
            ButtonText.Click += new EventHandler(ButtonText_Click);

            panel_left.MouseDown += new MouseEventHandler(panel_left_MouseDown);
            panel_mid.MouseDown += new MouseEventHandler(panel_mid_MouseDown);
            panel_right.MouseDown += new MouseEventHandler(panel_right_MouseDown);
            ButtonText.MouseDown += new MouseEventHandler(ButtonText_MouseDown);

        }

        /// <summary>
        /// The args are rebuilt with the same button, clicks, X, Y and delta, so the coordinates
        /// stay relative to the child that got the press. For example, a press at (3,4) on the
        /// label, which sits at (4,8) inside panel_mid at (10,0), reaches subscribers as (3,4), not
        /// (17,12).
        /// </summary>
        private void ButtonText_MouseDown(object sender, MouseEventArgs e)
        {
            if (MyButtonDown != null)
            {
                MyButtonDown(this, new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta));
            }
        }

        private void panel_right_MouseDown(object sender, MouseEventArgs e)
        {
            if (MyButtonDown != null)
            {
                MyButtonDown(this, new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta));
            }
        }

        private void panel_mid_MouseDown(object sender, MouseEventArgs e)
        {
            if (MyButtonDown != null)
            {
                MyButtonDown(this, new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta));
            }
        }

        private void panel_left_MouseDown(object sender, MouseEventArgs e)
        {
            if (MyButtonDown != null)
            {
                MyButtonDown(this, new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta));
            }
        }

        /// <summary>
        /// All four click handlers raise the same event, so subscribers cannot tell which part was
        /// clicked.
        /// </summary>
        private void ButtonText_Click(object sender, EventArgs e)
        {
            if (MyButtonClick != null)
            {
                MyButtonClick(this, new EventArgs());
            }
        }

        private void panel_right_Click(object sender, EventArgs e)
        {
            if (MyButtonClick != null)
            {
                MyButtonClick(this, new EventArgs());
            }
        }

        private void panel_mid_Click(object sender, EventArgs e)
        {
            if (MyButtonClick != null)
            {
                MyButtonClick(this, new EventArgs());
            }
        }

        private void panel_left_Click(object sender, EventArgs e)
        {
            if (MyButtonClick != null)
            {
                MyButtonClick(this, new EventArgs());
            }
        }



        /// <summary>
        /// Runs on every MouseMove over any child, so the hover images are assigned again for each
        /// small movement, not only when the cursor first enters.
        /// </summary>
        private void mousemove()
        {
            panel_left.BackgroundImage = Resources.button2_left;
            panel_right.BackgroundImage = Resources.button2_right;
            panel_mid.BackgroundImage = Resources.button2_mid;
        }



        /// <summary>
        /// Restores the same button1 images that the designer assigns at startup.
        /// </summary>
        private void mouseleave()
        {
            panel_left.BackgroundImage = Resources.button1_left;
            panel_right.BackgroundImage = Resources.button1_right;
            panel_mid.BackgroundImage = Resources.button1_mid;
        }


        /// <summary>
        /// When the cursor moves from the label into panel_mid, the label's leave resets the
        /// images, and the panel's next MouseMove puts the hover set back.
        /// </summary>
        private void ButtonText_MouseLeave(object sender, EventArgs e)
        {
            mouseleave();
        }

        private void ButtonText_MouseMove(object sender, MouseEventArgs e)
        {
            mousemove();
        }

        private void panel_right_MouseLeave(object sender, EventArgs e)
        {
            mouseleave();
        }

        private void panel_mid_MouseLeave(object sender, EventArgs e)
        {
            mouseleave();
        }

        private void panel_left_MouseLeave(object sender, EventArgs e)
        {
            mouseleave();
        }

        private void panel_right_MouseMove(object sender, MouseEventArgs e)
        {
            mousemove();
        }

        private void panel_mid_MouseMove(object sender, MouseEventArgs e)
        {
            mousemove();
        }

        private void panel_left_MouseMove(object sender, MouseEventArgs e)
        {
            mousemove();
        }

        /// <summary>
        /// The label and panel_mid auto-size, so longer text widens the middle part. The height
        /// stays 28 because of the minimum and maximum sizes, and the 0 maximum width leaves the
        /// width unlimited.
        /// </summary>
        public string MyButtonText {
            get { return this.ButtonText.Text; }
            set { this.ButtonText.Text = value; }
        }
    }
}
