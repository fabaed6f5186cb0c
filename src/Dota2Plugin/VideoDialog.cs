/*
 * Shows the page at the given address in an embedded browser; VideoPlayer opens one for each
 * video the page asks for.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dota2Plugin
{
    public class VideoDialog : Form
    {
        private WebBrowser videoBrowser;

        public VideoDialog(string url)
        {
            videoBrowser = new WebBrowser();
            videoBrowser.Dock = DockStyle.Fill;
            videoBrowser.Name = "videoBrowser";
            videoBrowser.ScriptErrorsSuppressed = true;
            Controls.Add(videoBrowser);
            ClientSize = new Size(800, 480);
            Name = "VideoDialog";
            StartPosition = FormStartPosition.CenterParent;
            Text = url;
            videoBrowser.Navigate(url);
        }
    }
}
