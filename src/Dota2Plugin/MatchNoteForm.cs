/*
 * Shows a borderless 320×235 pop-up in the lower-right corner of the primary screen and fills its
 * body panel with one link per key of the dictionary passed to SetNewVideoList. SetNewVideoList
 * must be called before the form loads, because Load walks that dictionary. After it slides in, a
 * ten-second timer starts. Clicking a link looks up the link's URL by its caption and opens it if
 * it is an absolute http or https address. The timer, the close button and a link click all end in
 * Close, which fades the window out.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Timers;
using System.Windows.Forms;

namespace Dota2Plugin
{
    public partial class MatchNoteForm : Form
    {
        [DllImport("User32.dll", EntryPoint = "PostMessage")]
        public static extern int PostMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        // Animate style constants.
        private const int AW_HOR_POSITIVE = 0x00000001;
        private const int AW_HOR_NEGATIVE = 0x00000002;
        private const int AW_VER_POSITIVE = 0x00000004;
        private const int AW_VER_NEGATIVE = 0x00000008;
        private const int AW_CENTER = 0x00000010;
        private const int AW_HIDE = 0x00010000;
        private const int AW_ACTIVATE = 0x00020000;
        private const int AW_SLIDE = 0x00040000;
        private const int AW_BLEND = 0x00080000;
        /// <summary>
        /// AnimateWindow runs the effect picked by OR-ing the AW_ flags above, over dwTime
        /// milliseconds.
        /// </summary>
        [DllImport("user32")]
        private static extern bool AnimateWindow(IntPtr hwand, int dwTime, int dwFlags);
    
        private Form hostWindow;
        private IntPtr dotaWindowProcHandle = IntPtr.Zero;

        /// <summary>
        /// Keys are the link captions and values are their URLs. The reference passed to
        /// SetNewVideoList is stored as is.
        /// </summary>
        System.Collections.Generic.Dictionary<string, string> liveVideoList;

        System.Timers.Timer timer;

        public MatchNoteForm(Form f)
        {
            PrepareForm(this);
            InitializeComponent();
            this.hostWindow = f;

            // Reading Handle creates the host's window handle if it does not exist yet.
            dotaWindowProcHandle = ((Control)hostWindow).Handle;

            // The interval is 10000 ms, or ten seconds. The timer stays disabled until Load, so
            // the countdown starts when the pop-up appears.
            timer = new System.Timers.Timer(10000);

            timer.Enabled = false;
            timer.AutoReset = false;
            // The tick runs on the form's own thread, where Close may be called.
            timer.SynchronizingObject = this;

            timer.Elapsed += new ElapsedEventHandler(this.timerElapsed);
        }

        public void timerElapsed(Object source, ElapsedEventArgs e)
        {
            // Turns the timer off so it cannot fire again while the form closes.
            timer.AutoReset = false;
            timer.Enabled = false;
            this.Close();
        }

        public void SetNewVideoList(Dictionary<string, string> video)
        {
            liveVideoList = video;
        }

        private void MatchNoteForm_Load(object sender, EventArgs e)
        {
            // WorkingArea leaves out the taskbar, so the pop-up sits just above it.
            Rectangle r = Screen.PrimaryScreen.WorkingArea;

            int k = 0;

            // The links of an earlier showing sit in the body panel; walking back keeps each
            // index valid as links are removed.
            for (int m = flowLayoutPanel3.Controls.Count - 1; m >= 0; m--)
            {
                if (flowLayoutPanel3.Controls[m] is LinkLabel)
                    flowLayoutPanel3.Controls.RemoveAt(m);
            }

            // With a 1920×1040 working area, x = 1920 − 320 = 1600 and y = 1040 − 235 = 805.
            int x = r.Right - this.Width;
            int y = r.Bottom - this.Height;

            k = 0;
            foreach (string t in liveVideoList.Keys)
            {

                LinkLabel l;

                l = new LinkLabel();

                flowLayoutPanel3.Controls.Add(l);

                l.LinkColor = Color.Black;
                // k rises by one after each use: the first link goes at (16, 45), the third at
                // (16, 95).
                l.Location = new System.Drawing.Point(16, 45 + 25 * k++);
                // Name and Text both hold the key. label_LinkClicked later uses Text to find the
                // URL.
                l.Name = t;
                l.Size = new System.Drawing.Size(55, 13);
                l.TabIndex = 4;
                l.TabStop = true;
                l.Text = t;
                l.BackColor = Color.Transparent;
                l.AutoSize = true;
                l.LinkClicked += new LinkLabelLinkClickedEventHandler(this.label_LinkClicked);
            }
            // Update the location info
            this.Location = new Point(x, y);

            // Slides the window upward from the bottom edge over one second and activates it.
            AnimateWindow(this.Handle, 1000, AW_SLIDE | AW_ACTIVATE | AW_VER_NEGATIVE);

            // Timer Starts now
            timer.AutoReset = true;
            // timerElapsed sets AutoReset back to false and closes the form on the first tick.
            timer.Enabled = true;
        }

        private void MatchNoteForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close path comes through here, so the window always fades out over one second
            // before it goes away, and the countdown stops until the next showing.
            timer.Enabled = false;
            AnimateWindow(this.Handle, 1000, AW_HIDE | AW_BLEND);
        }

        private void pbCloseMatch_MouseClick(Object sender, MouseEventArgs e)
        {
            this.Close();
        }

        private void pbCloseMatch_MouseHover(Object sender, EventArgs e)
        {
            // These three handlers swap the close image: close2 on hover, close3 on press, close1
            // on leave.
            PictureBox p = (PictureBox)sender;
            p.BackgroundImage = Properties.Resources.close2;
        }

        private void pbCloseMatch_MouseLeave(Object sender, EventArgs e)
        {
            PictureBox p = (PictureBox)sender;
            p.BackgroundImage = Properties.Resources.close1;
        }

        private void pbCloseMatch_MouseDown(Object sender, MouseEventArgs e)
        {
            PictureBox p = (PictureBox)sender;
            p.BackgroundImage = Properties.Resources.close3;
        }

        private void label_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkLabel l = (LinkLabel)sender;

            string s = (string)l.Text;

            // The indexer throws KeyNotFoundException if the caption is no longer a key of the
            // current dictionary.
            string URL = liveVideoList[s];

            Uri uri;
            if (Uri.TryCreate(URL, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                System.Diagnostics.Process.Start(uri.AbsoluteUri);
            }

            // The pop-up closes whether or not a URL was opened.
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {

            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pbCloseMatch = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel3 = new System.Windows.Forms.Panel();
            this.wTPText = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbCloseMatch)).BeginInit();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbCloseMatch
            // 
            this.pbCloseMatch.BackColor = System.Drawing.Color.Transparent;
            this.pbCloseMatch.BackgroundImage = Properties.Resources.close1;
            this.pbCloseMatch.Location = new System.Drawing.Point(278, 3);
            this.pbCloseMatch.Name = "pbCloseMatch";
            this.pbCloseMatch.Size = new System.Drawing.Size(30, 19);
            this.pbCloseMatch.TabIndex = 2;
            this.pbCloseMatch.TabStop = false;
            this.pbCloseMatch.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbCloseMatch_MouseClick);
            this.pbCloseMatch.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbCloseMatch_MouseDown);
            this.pbCloseMatch.MouseLeave += new System.EventHandler(this.pbCloseMatch_MouseLeave);
            this.pbCloseMatch.MouseHover += new System.EventHandler(this.pbCloseMatch_MouseHover);
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel2.BackgroundImage = Properties.Resources.matchTitle;
            this.flowLayoutPanel2.Controls.Add(this.pbCloseMatch);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(320, 36);
            this.flowLayoutPanel2.TabIndex = 3;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.AutoScroll = true;
            this.flowLayoutPanel3.BackgroundImage = Properties.Resources.BkImage;
            this.flowLayoutPanel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.flowLayoutPanel3.Controls.Add(this.wTPText);
            this.flowLayoutPanel3.Location = new System.Drawing.Point(1, 36);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(318, 197);
            this.flowLayoutPanel3.TabIndex = 4;
            // 
            // wTPText
            // 
            this.wTPText.AutoSize = true;
            this.wTPText.BackColor = System.Drawing.Color.Transparent;
            this.wTPText.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.wTPText.ForeColor = System.Drawing.Color.Maroon;
            this.wTPText.Location = new System.Drawing.Point(20, 15);
            this.wTPText.Name = "wTPText";
            this.wTPText.Size = new System.Drawing.Size(92, 19);
            this.wTPText.TabIndex = 0;
            this.wTPText.Text = App.Interop.ResourceLoader.DecodeResourceString(4696);
            // 
            // MatchNoteForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(49, 53, 62);
            this.ClientSize = new System.Drawing.Size(320, 235);
            this.Controls.Add(this.flowLayoutPanel3);
            this.Controls.Add(this.flowLayoutPanel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MatchNoteForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MatchNoteForm_FormClosing);
            this.Load += new System.EventHandler(this.MatchNoteForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbCloseMatch)).EndInit();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region Private variables
        /// <summary>
        /// Required components
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pbCloseMatch;
        /// <summary>
        /// Header strip with the title image; it holds the close button.
        /// </summary>
        private System.Windows.Forms.Panel flowLayoutPanel2;
        /// <summary>
        /// Scrollable body that holds the caption label and the generated links.
        /// </summary>
        private System.Windows.Forms.Panel flowLayoutPanel3;
        private System.Windows.Forms.Label wTPText;
        #endregion
    }
}
