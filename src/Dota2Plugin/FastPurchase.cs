/*
 * Shows a borderless window that hosts a web page and turns the page's fast-purchase picks into
 * stored settings. The constructor fills a lookup table from resource strings, builds the controls
 * and exposes this form to the page's script, so the page can call the public saveFastPurchase and
 * loadDefault methods. saveFastPurchase splits a comma-separated string into three groups of six
 * picks plus three flags. For each pick it looks up the table entry, then assembles one settings
 * string per group and hands each to SettingsManager. loadDefault replays the last saved string
 * through the same path.
 */
using System;
using System.Collections.Generic;
using System.Security.Permissions;

using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using App.Interop;
using Dota2Plugin.Settings2;
using SettingsStore;

namespace Dota2Plugin
{
    /// <summary>
    /// ComVisible(true) lets the WebBrowser accept this object as ObjectForScripting, which it
    /// requires. The PermissionSet attribute demands full trust of callers under code access
    /// security.
    /// </summary>
    [ComVisible(true), PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public class FastPurchase : Form
    {
        /// <summary>
        /// Set from the owner form's Handle in the constructor.
        /// </summary>
        private IntPtr handle;
        /// <summary>
        /// Maps each pick token sent by the page to a value of the form "first-second".
        /// saveFastPurchase splits this value on '-' and uses only its first two parts.
        /// </summary>
        private Dictionary<string, string> hero;
        
        /// <summary>
        /// PostMessage queues a message to the window hWnd and returns without waiting for it to be
        /// handled. A nonzero result means the message was posted.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern int PostMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        /// <summary>
        /// FindWindow returns the handle of a top-level window matching the class and title, or
        /// IntPtr.Zero if none matches. SetLastError allows the failure code to be read afterwards.
        /// </summary>
        [DllImport("User32.dll", SetLastError = true)]
        private static extern IntPtr FindWindow(string strClassName, string strWindowName);

        /// <summary>
        /// Takes the owner form, whose window handle is kept in handle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FastPurchase(Form f)
        {
            // The table is filled by indexer assignment, so a repeated key overwrites the earlier
            // value instead of throwing. The later line then wins.
            hero = new Dictionary<string, string>();
            hero[ResourceLoader.DecodeResourceString(368)] = ResourceLoader.DecodeResourceString(376);
            hero[ResourceLoader.DecodeResourceString(386)] = ResourceLoader.DecodeResourceString(394);
            hero[ResourceLoader.DecodeResourceString(404)] = ResourceLoader.DecodeResourceString(412);
            hero[ResourceLoader.DecodeResourceString(422)] = ResourceLoader.DecodeResourceString(432);
            hero[ResourceLoader.DecodeResourceString(442)] = ResourceLoader.DecodeResourceString(450);
            hero[ResourceLoader.DecodeResourceString(460)] = ResourceLoader.DecodeResourceString(468);
            hero[ResourceLoader.DecodeResourceString(478)] = ResourceLoader.DecodeResourceString(486);
            hero[ResourceLoader.DecodeResourceString(496)] = ResourceLoader.DecodeResourceString(504);
            hero[ResourceLoader.DecodeResourceString(514)] = ResourceLoader.DecodeResourceString(522);
            hero[ResourceLoader.DecodeResourceString(532)] = ResourceLoader.DecodeResourceString(542);
            hero[ResourceLoader.DecodeResourceString(554)] = ResourceLoader.DecodeResourceString(562);
            hero[ResourceLoader.DecodeResourceString(574)] = ResourceLoader.DecodeResourceString(582);
            hero[ResourceLoader.DecodeResourceString(592)] = ResourceLoader.DecodeResourceString(600);
            hero[ResourceLoader.DecodeResourceString(610)] = ResourceLoader.DecodeResourceString(618);
            hero[ResourceLoader.DecodeResourceString(628)] = ResourceLoader.DecodeResourceString(636);
            hero[ResourceLoader.DecodeResourceString(646)] = ResourceLoader.DecodeResourceString(654);
            hero[ResourceLoader.DecodeResourceString(664)] = ResourceLoader.DecodeResourceString(672);
            hero[ResourceLoader.DecodeResourceString(682)] = ResourceLoader.DecodeResourceString(690);
            hero[ResourceLoader.DecodeResourceString(700)] = ResourceLoader.DecodeResourceString(708);
            hero[ResourceLoader.DecodeResourceString(718)] = ResourceLoader.DecodeResourceString(726);
            hero[ResourceLoader.DecodeResourceString(736)] = ResourceLoader.DecodeResourceString(744);
            hero[ResourceLoader.DecodeResourceString(756)] = ResourceLoader.DecodeResourceString(764);
            hero[ResourceLoader.DecodeResourceString(776)] = ResourceLoader.DecodeResourceString(784);
            hero[ResourceLoader.DecodeResourceString(796)] = ResourceLoader.DecodeResourceString(804);
            hero[ResourceLoader.DecodeResourceString(814)] = ResourceLoader.DecodeResourceString(824);
            hero[ResourceLoader.DecodeResourceString(834)] = ResourceLoader.DecodeResourceString(842);
            hero[ResourceLoader.DecodeResourceString(852)] = ResourceLoader.DecodeResourceString(860);
            hero[ResourceLoader.DecodeResourceString(870)] = ResourceLoader.DecodeResourceString(878);
            hero[ResourceLoader.DecodeResourceString(888)] = ResourceLoader.DecodeResourceString(896);
            hero[ResourceLoader.DecodeResourceString(906)] = ResourceLoader.DecodeResourceString(914);
            hero[ResourceLoader.DecodeResourceString(924)] = ResourceLoader.DecodeResourceString(932);
            hero[ResourceLoader.DecodeResourceString(942)] = ResourceLoader.DecodeResourceString(950);
            hero[ResourceLoader.DecodeResourceString(960)] = ResourceLoader.DecodeResourceString(968);
            hero[ResourceLoader.DecodeResourceString(980)] = ResourceLoader.DecodeResourceString(988);
            hero[ResourceLoader.DecodeResourceString(1000)] = ResourceLoader.DecodeResourceString(1008);
            hero[ResourceLoader.DecodeResourceString(1020)] = ResourceLoader.DecodeResourceString(1030);
            hero[ResourceLoader.DecodeResourceString(1040)] = ResourceLoader.DecodeResourceString(1046);
            hero[ResourceLoader.DecodeResourceString(1056)] = ResourceLoader.DecodeResourceString(1062);
            hero[ResourceLoader.DecodeResourceString(1072)] = ResourceLoader.DecodeResourceString(1080);
            hero[ResourceLoader.DecodeResourceString(1090)] = ResourceLoader.DecodeResourceString(1096);
            hero[ResourceLoader.DecodeResourceString(1106)] = ResourceLoader.DecodeResourceString(1114);
            hero[ResourceLoader.DecodeResourceString(1124)] = ResourceLoader.DecodeResourceString(1132);
            hero[ResourceLoader.DecodeResourceString(1142)] = ResourceLoader.DecodeResourceString(1148);
            hero[ResourceLoader.DecodeResourceString(1158)] = ResourceLoader.DecodeResourceString(1168);
            hero[ResourceLoader.DecodeResourceString(1178)] = ResourceLoader.DecodeResourceString(1188);
            hero[ResourceLoader.DecodeResourceString(1200)] = ResourceLoader.DecodeResourceString(1210);
            hero[ResourceLoader.DecodeResourceString(1222)] = ResourceLoader.DecodeResourceString(1232);
            hero[ResourceLoader.DecodeResourceString(1244)] = ResourceLoader.DecodeResourceString(1252);
            hero[ResourceLoader.DecodeResourceString(1262)] = ResourceLoader.DecodeResourceString(1270);
            hero[ResourceLoader.DecodeResourceString(1280)] = ResourceLoader.DecodeResourceString(1288);
            hero[ResourceLoader.DecodeResourceString(1298)] = ResourceLoader.DecodeResourceString(1306);
            hero[ResourceLoader.DecodeResourceString(1316)] = ResourceLoader.DecodeResourceString(1326);
            hero[ResourceLoader.DecodeResourceString(1336)] = ResourceLoader.DecodeResourceString(1346);
            hero[ResourceLoader.DecodeResourceString(1356)] = ResourceLoader.DecodeResourceString(1366);
            hero[ResourceLoader.DecodeResourceString(1376)] = ResourceLoader.DecodeResourceString(1384);
            hero[ResourceLoader.DecodeResourceString(1394)] = ResourceLoader.DecodeResourceString(1402);
            hero[ResourceLoader.DecodeResourceString(1412)] = ResourceLoader.DecodeResourceString(1420);
            hero[ResourceLoader.DecodeResourceString(1432)] = ResourceLoader.DecodeResourceString(1440);
            hero[ResourceLoader.DecodeResourceString(1452)] = ResourceLoader.DecodeResourceString(1460);
            hero[ResourceLoader.DecodeResourceString(1472)] = ResourceLoader.DecodeResourceString(1480);
            hero[ResourceLoader.DecodeResourceString(1490)] = ResourceLoader.DecodeResourceString(1498);
            hero[ResourceLoader.DecodeResourceString(1508)] = ResourceLoader.DecodeResourceString(1516);
            hero[ResourceLoader.DecodeResourceString(1526)] = ResourceLoader.DecodeResourceString(1536);
            hero[ResourceLoader.DecodeResourceString(1546)] = ResourceLoader.DecodeResourceString(1556);
            hero[ResourceLoader.DecodeResourceString(1566)] = ResourceLoader.DecodeResourceString(1576);
            hero[ResourceLoader.DecodeResourceString(1586)] = ResourceLoader.DecodeResourceString(1596);
            hero[ResourceLoader.DecodeResourceString(1606)] = ResourceLoader.DecodeResourceString(1616);
            hero[ResourceLoader.DecodeResourceString(1626)] = ResourceLoader.DecodeResourceString(1636);
            hero[ResourceLoader.DecodeResourceString(1646)] = ResourceLoader.DecodeResourceString(1656);
            hero[ResourceLoader.DecodeResourceString(1668)] = ResourceLoader.DecodeResourceString(1676);
            hero[ResourceLoader.DecodeResourceString(1688)] = ResourceLoader.DecodeResourceString(1698);
            hero[ResourceLoader.DecodeResourceString(1710)] = ResourceLoader.DecodeResourceString(1720);
            hero[ResourceLoader.DecodeResourceString(1730)] = ResourceLoader.DecodeResourceString(1740);
            hero[ResourceLoader.DecodeResourceString(1750)] = ResourceLoader.DecodeResourceString(1758);
            hero[ResourceLoader.DecodeResourceString(1768)] = ResourceLoader.DecodeResourceString(1776);
            hero[ResourceLoader.DecodeResourceString(1786)] = ResourceLoader.DecodeResourceString(1794);
            hero[ResourceLoader.DecodeResourceString(1804)] = ResourceLoader.DecodeResourceString(1814);
            hero[ResourceLoader.DecodeResourceString(1824)] = ResourceLoader.DecodeResourceString(1834);
            hero[ResourceLoader.DecodeResourceString(1844)] = ResourceLoader.DecodeResourceString(1854);
            hero[ResourceLoader.DecodeResourceString(1864)] = ResourceLoader.DecodeResourceString(1874);
            hero[ResourceLoader.DecodeResourceString(1884)] = ResourceLoader.DecodeResourceString(1894);
            hero[ResourceLoader.DecodeResourceString(1906)] = ResourceLoader.DecodeResourceString(1914);
            hero[ResourceLoader.DecodeResourceString(1924)] = ResourceLoader.DecodeResourceString(1934);
            hero[ResourceLoader.DecodeResourceString(1944)] = ResourceLoader.DecodeResourceString(1952);
            hero[ResourceLoader.DecodeResourceString(1962)] = ResourceLoader.DecodeResourceString(1970);
            hero[ResourceLoader.DecodeResourceString(1980)] = ResourceLoader.DecodeResourceString(1988);
            hero[ResourceLoader.DecodeResourceString(1998)] = ResourceLoader.DecodeResourceString(2008);
            hero[ResourceLoader.DecodeResourceString(2018)] = ResourceLoader.DecodeResourceString(2026);
            hero[ResourceLoader.DecodeResourceString(2036)] = ResourceLoader.DecodeResourceString(2044);
            hero[ResourceLoader.DecodeResourceString(2054)] = ResourceLoader.DecodeResourceString(2062);
            hero[ResourceLoader.DecodeResourceString(2072)] = ResourceLoader.DecodeResourceString(2082);
            hero[ResourceLoader.DecodeResourceString(2094)] = ResourceLoader.DecodeResourceString(2102);
            hero[ResourceLoader.DecodeResourceString(2114)] = ResourceLoader.DecodeResourceString(2124);
            hero[ResourceLoader.DecodeResourceString(2136)] = ResourceLoader.DecodeResourceString(2146);
            hero[ResourceLoader.DecodeResourceString(2156)] = ResourceLoader.DecodeResourceString(2164);
            hero[ResourceLoader.DecodeResourceString(2174)] = ResourceLoader.DecodeResourceString(2182);
            hero[ResourceLoader.DecodeResourceString(2192)] = ResourceLoader.DecodeResourceString(2200);
            hero[ResourceLoader.DecodeResourceString(2210)] = ResourceLoader.DecodeResourceString(2218);
            hero[ResourceLoader.DecodeResourceString(2228)] = ResourceLoader.DecodeResourceString(2238);
            hero[ResourceLoader.DecodeResourceString(2248)] = ResourceLoader.DecodeResourceString(2258);
            hero[ResourceLoader.DecodeResourceString(2268)] = ResourceLoader.DecodeResourceString(2276);
            hero[ResourceLoader.DecodeResourceString(2286)] = ResourceLoader.DecodeResourceString(2294);
            hero[ResourceLoader.DecodeResourceString(2304)] = ResourceLoader.DecodeResourceString(2314);
            hero[ResourceLoader.DecodeResourceString(2326)] = ResourceLoader.DecodeResourceString(2334);
            hero[ResourceLoader.DecodeResourceString(2346)] = ResourceLoader.DecodeResourceString(2354);
            hero[ResourceLoader.DecodeResourceString(2364)] = ResourceLoader.DecodeResourceString(2372);
            hero[ResourceLoader.DecodeResourceString(2382)] = ResourceLoader.DecodeResourceString(2390);
            hero[ResourceLoader.DecodeResourceString(2400)] = ResourceLoader.DecodeResourceString(2408);
            hero[ResourceLoader.DecodeResourceString(2418)] = ResourceLoader.DecodeResourceString(2426);
            hero[ResourceLoader.DecodeResourceString(2436)] = ResourceLoader.DecodeResourceString(2444);
            hero[ResourceLoader.DecodeResourceString(2454)] = ResourceLoader.DecodeResourceString(2464);
            hero[ResourceLoader.DecodeResourceString(2474)] = ResourceLoader.DecodeResourceString(2482);
            hero[ResourceLoader.DecodeResourceString(2492)] = ResourceLoader.DecodeResourceString(2500);
            hero[ResourceLoader.DecodeResourceString(2510)] = ResourceLoader.DecodeResourceString(2520);
            hero[ResourceLoader.DecodeResourceString(2532)] = ResourceLoader.DecodeResourceString(2542);
            hero[ResourceLoader.DecodeResourceString(2554)] = ResourceLoader.DecodeResourceString(2562);

            // InitializeComponent must run first because it creates webBrowser1; the next lines
            // would throw on a null field otherwise.
            InitializeComponent();
            // Set before Navigate so that script on the loaded page can call this object's public
            // methods.
            webBrowser1.ObjectForScripting = this;
            webBrowser1.Navigate(ResourceLoader.DecodeResourceString(2574));
            // Reading Handle forces the owner's window handle to be created if it does not exist
            // yet.
            handle = f.Handle;
        }
        
        /// <summary>
        /// Hover, leave and press swap among three close images: close2 on hover, close1 at rest
        /// and close3 while pressed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void pictureBox4_MouseHover(object sender, EventArgs e)
        {
            PictureBox p = (PictureBox) sender;
            p.BackgroundImage = global::Dota2Plugin.Properties.Resources.close2;        
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void pictureBox4_OnMouseOut(object sender, EventArgs e)
        {
            PictureBox p = (PictureBox) sender;
            p.BackgroundImage = global::Dota2Plugin.Properties.Resources.close1;             
        }

        /// <summary>
        /// Wired to MouseUp, not Click, so the form closes on button release. No check is made of
        /// which mouse button was used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void pictureBox4_Click(object sender, MouseEventArgs e)
        {
            Close();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void pictureBox4_MouseDown(object sender, MouseEventArgs e)
        {
            PictureBox p = (PictureBox) sender;
            p.BackgroundImage = global::Dota2Plugin.Properties.Resources.close3;
        }

        /// <summary>
        /// Expects at least 21 comma-separated fields: indexes 0–5, 6–11 and 12–17 are three groups
        /// of picks, and 18, 19 and 20 are the matching per-group flags. A shorter list throws
        /// IndexOutOfRangeException when a missing index is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void saveFastPurchase(string value)
        {
            // The raw string is stored before any parsing, so it is kept even if a later lookup
            // throws.
            Dota2Config.GetInstance().SetFastPurchase(value);
            string[] list = value.Split(',');
            // Cleared once, before the three SetFastPurchase calls below, so each save replaces
            // the previous groups. Because the old groups are cleared first, the new ones are not
            // appended to them.
            SettingsManager.GetInstance().ClearFastPurchase();

            // fp accumulates the first group's settings text, starting from a fixed resource
            // prefix.
            string fp = ResourceLoader.DecodeResourceString(2670);
            for (int i = 0; i < 6; i++)
            {
                // Empty entries, such as the middle one produced when "a,,b" is split, and "-"
                // entries are skipped. They leave no slot in fp.
                if ((list[i] != "") && (list[i] != "-"))
                {
                    // A pick token absent from hero throws KeyNotFoundException. A mapped value
                    // with no '-' leaves bb with one element, and then bb[1] throws.
                    string[] bb = hero[list[i]].Split('-');
                    // Example: with hero["a"] = "x-y" (or "x-y-z"), bb[0] is "x" and bb[1] is "y".
                    // fp becomes the old fp, a fixed fragment, "x", a second fragment, "y" and a
                    // closing fragment joined in that order.
                    string[] newGroup = new string[6];
                    newGroup[0] = fp;
                    newGroup[1] = ResourceLoader.DecodeResourceString(2922);
                    newGroup[2] = bb[0];
                    newGroup[3] = ResourceLoader.DecodeResourceString(2960);
                    newGroup[4] = bb[1];
                    newGroup[5] = ResourceLoader.DecodeResourceString(3008);
                    fp = string.Concat(newGroup);
                }
            }
            // Closes the item part of the group, and the fixed suffix is added whether or not any
            // pick was non-empty.
            fp = fp + ResourceLoader.DecodeResourceString(3014);
            // Only the flag fields are trimmed, so spaces around them are ignored. Pick fields are
            // compared and looked up exactly as split.
            if (list[18].Trim() == ResourceLoader.DecodeResourceString(3108))
            {
                fp = fp + ResourceLoader.DecodeResourceString(3114);
            }
            fp = fp + ResourceLoader.DecodeResourceString(3248);
            // Each group is passed to SettingsManager separately; three calls are made per save,
            // one per group.
            SettingsManager.GetInstance().SetFastPurchase(fp);

            // Second group, fields 6–11 with flag 19. Same assembly as the first group, built from
            // its own resource fragments.
            fp = ResourceLoader.DecodeResourceString(3254);
            for (int i = 6; i < 12; i++)
            {
                if ((list[i] != "") && (list[i] != "-"))
                {
                    string[] bb = hero[list[i]].Split('-');
                    string[] newGroup = new string[6];
                    newGroup[0] = fp;
                    newGroup[1] = ResourceLoader.DecodeResourceString(3506);
                    newGroup[2] = bb[0];
                    newGroup[3] = ResourceLoader.DecodeResourceString(3544);
                    newGroup[4] = bb[1];
                    newGroup[5] = ResourceLoader.DecodeResourceString(3592);
                    fp = string.Concat(newGroup);
                }
            }
            fp = fp + ResourceLoader.DecodeResourceString(3598);
            if (list[19].Trim() == ResourceLoader.DecodeResourceString(3692))
            {
                fp = fp + ResourceLoader.DecodeResourceString(3698);
            }
            fp = fp + ResourceLoader.DecodeResourceString(3832);
            SettingsManager.GetInstance().SetFastPurchase(fp);

            // Third group, fields 12–17 with flag 20, assembled the same way.
            fp = ResourceLoader.DecodeResourceString(3838);
            for (int i = 12; i < 18; i++)
            {
                if ((list[i] != "") && (list[i] != "-"))
                {
                    string[] bb = hero[list[i]].Split('-');
                    string[] newGroup = new string[6];
                    newGroup[0] = fp;
                    newGroup[1] = ResourceLoader.DecodeResourceString(4090);
                    newGroup[2] = bb[0];
                    newGroup[3] = ResourceLoader.DecodeResourceString(4128);
                    newGroup[4] = bb[1];
                    newGroup[5] = ResourceLoader.DecodeResourceString(4176);
                    fp = string.Concat(newGroup);
                }
            }
            fp = fp + ResourceLoader.DecodeResourceString(4182);
            if (list[20].Trim() == ResourceLoader.DecodeResourceString(4276))
            {
                fp = fp + ResourceLoader.DecodeResourceString(4282);
            }
            fp = fp + ResourceLoader.DecodeResourceString(4416);
            SettingsManager.GetInstance().SetFastPurchase(fp);

            // Hide rather than Close keeps the form and its loaded page alive, so the instance can
            // be shown again.
            Hide();
        }
        
        /// <summary>
        /// Returns the stored string unchanged, including null or empty. Only a non-empty value is
        /// replayed through saveFastPurchase, which rewrites the same value to Dota2Config,
        /// rebuilds the SettingsManager groups and hides the form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string loadDefault()
        {
            string f = Dota2Config.GetInstance().GetFastPurchase();
            if (f != null && f.Length > 0)
            {
                saveFastPurchase(f);
            }

            return f;
        }

        /// <summary>
        /// When called from Dispose (disposing true), the designer container is released before the
        /// base class disposes the form and its controls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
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
        
        /// <summary>
        /// Builds a 602x450 black form with no border or system caption, so the pictureBox4 image
        /// at (560, 4) is the form's own close control. A bold label sits at the top left, and a
        /// 600x415 panel at y=32 holds the web browser docked to fill it. The browser has its
        /// context menu, scroll bars and script error dialogs turned off. BeginInit/EndInit and
        /// SuspendLayout/ResumeLayout bracket the setup so layout runs once at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            pictureBox4 = new PictureBox();
            label1 = new Label();
            panel1 = new Panel();
            webBrowser1 = new WebBrowser();
            ((ISupportInitialize)pictureBox4).BeginInit();
            panel1.SuspendLayout();
            SuspendLayout();

            pictureBox4.BackgroundImage = global::Dota2Plugin.Properties.Resources.close1;
            pictureBox4.Location = new Point(560, 4);
            pictureBox4.Name = "pictureBox4";
            pictureBox4.Size = new Size(30, 19);
            pictureBox4.TabIndex = 11;
            pictureBox4.TabStop = false;
            pictureBox4.MouseDown +=pictureBox4_MouseDown;            
            pictureBox4.MouseLeave += pictureBox4_OnMouseOut;
            pictureBox4.MouseHover += pictureBox4_MouseHover;
            pictureBox4.MouseUp += pictureBox4_Click;

            label1.AutoSize = true;
            label1.Font = new Font("微软雅黑", 10f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label1.ForeColor = Color.FromArgb(117, 126, 147);
            label1.Location = new Point(12, 9);
            label1.Name = "label1";
            label1.Size = new Size(82, 14);
            label1.TabIndex = 12;
            label1.Text = "快速购买";

            panel1.Controls.Add(webBrowser1);
            panel1.Location = new Point(1, 32);
            panel1.Name = "panel1";
            panel1.Size = new Size(600, 415);
            panel1.TabIndex = 13;

            webBrowser1.Dock = DockStyle.Fill;
            webBrowser1.IsWebBrowserContextMenuEnabled = false;
            webBrowser1.Location = new Point(0, 0);
            webBrowser1.MinimumSize = new Size(20, 20);
            webBrowser1.Name = "webBrowser1"; 
            webBrowser1.ScriptErrorsSuppressed = true;
            webBrowser1.ScrollBarsEnabled = false;
            webBrowser1.Size = new Size(600, 415);
            webBrowser1.TabIndex = 0;

            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.Black;
            ClientSize = new Size(602, 450);
            Controls.Add(panel1);
            Controls.Add(pictureBox4);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FastPurchase";
            StartPosition = FormStartPosition.CenterParent;
            Text = "";
            ((ISupportInitialize)pictureBox4).EndInit();
            panel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Designer container checked in Dispose.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// The close image control whose mouse handlers swap its background image and close the
        /// form.
        /// </summary>
        private PictureBox pictureBox4;
        /// <summary>
        /// Title label in the top-left corner.
        /// </summary>
        private Label label1;
        /// <summary>
        /// Holds webBrowser1 below the title area.
        /// </summary>
        private Panel panel1;
        /// <summary>
        /// Hosts the page and is the bridge through which script calls saveFastPurchase and
        /// loadDefault.
        /// </summary>
        private WebBrowser webBrowser1;
    }
    
}
